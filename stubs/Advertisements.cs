// Stand-in for the Unity Ads package (UnityEngine.Advertisements). No ad network is here: no ad is
// ready until the host's own call sets Engine.readyAd, and Show plays that one ad with the viewer's
// result set there. Not Unity's code.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static void Initialize (string gameId, bool testMode) { }

		public static bool IsReady (string placementId) => Engine.readyAd != null;

		public static void Show (string placementId, ShowOptions showOptions)
		{
			ShowResult result = Engine.readyAd ?? ShowResult.Failed;
			Engine.readyAd = null;
			showOptions?.resultCallback?.Invoke (result);
		}
	}
}
