// Stand-in for Unity's Social API and UnityEngine.SocialPlatforms: no sign-in service is here. The
// user is signed out unless the host sets Engine.signedIn; ReportProgress records the report in
// Engine.reported and answers success. Not Unity's code.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		bool authenticated { get; }
	}
}

namespace UnityEngine
{
	public static class Social
	{
		class LocalUser : ILocalUser
		{
			public bool authenticated => Engine.signedIn;
		}

		public static ILocalUser localUser { get; } = new LocalUser ();

		public static void ReportProgress (string achievementID, double progress, Action<bool> callback)
		{
			Engine.reported.Add ((achievementID, progress));
			callback (true);
		}
	}
}
