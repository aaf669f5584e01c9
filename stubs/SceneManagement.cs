// Stand-in for Unity's UnityEngine.SceneManagement: a load ends the running frame (or happens at
// once outside a frame), drops the scene's objects and raises sceneLoaded, where the host builds
// the new scene. Not Unity's code.
using System;
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode { Single }

	public struct Scene
	{
		public int buildIndex;
		public string name;
	}

	public static class SceneManager
	{
		public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

		public static Scene GetActiveScene () => new Scene { buildIndex = Engine.activeScene, name = NameOf (Engine.activeScene) };

		static string NameOf (int index) => Engine.buildList != null && index < Engine.buildList.Length ? Engine.buildList[index] : index.ToString ();

		public static void LoadScene (int sceneBuildIndex) => Engine.Load (sceneBuildIndex);

		public static void LoadScene (string sceneName)
		{
			int index = Engine.buildList == null ? -1 : Array.IndexOf (Engine.buildList, sceneName);
			Engine.Load (index >= 0 ? index : int.Parse (sceneName));
		}

		public static void LoadSceneAsync (int sceneBuildIndex) => Engine.Load (sceneBuildIndex);

		internal static void RaiseLoaded () => sceneLoaded?.Invoke (GetActiveScene (), LoadSceneMode.Single);

		internal static void Clear () => sceneLoaded = null;
	}
}
