// Stand-in for Unity's plain components (Animator, AudioSource, AudioListener, Camera, Renderer,
// MeshRenderer, Material, Sprite, ParticleSystem): they hold what the scripts set, for the host to
// read. Nothing is drawn or played. Not Unity's code.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool> ();
		public void SetBool (string name, bool value) => bools[name] = value;
		public bool GetBool (string name) => bools.TryGetValue (name, out bool value) && value;
	}

	public class AudioSource : Behaviour { }

	public class AudioListener : Behaviour { }

	public class Camera : Behaviour
	{
		public static Camera main => GameObject.FindGameObjectWithTag ("MainCamera")?.GetComponent<Camera> ();
	}

	public class Sprite : Object { }

	public class Material : Object
	{
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2> ();
		public void SetTextureOffset (string name, Vector2 value) => offsets[name] = value;
		public Vector2 GetTextureOffset (string name) => offsets.TryGetValue (name, out Vector2 value) ? value : Vector2.zero;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material;
		public Material sharedMaterial { get => material; set => material = value; }
	}

	public class MeshRenderer : Renderer { }

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		float size = 1, speed = 1, lifetime = 1;
		/// <summary>
		/// Play and Stop set only this system's flag, while Unity's Play and Stop by default also
		/// play or stop child particle systems.
		/// </summary>
		public void Play () => isPlaying = true;
		public void Stop () => isPlaying = false;
		/// <summary>
		/// Clear does nothing here; in Unity it removes the system's live particles.
		/// </summary>
		public void Clear () { }
		public MainModule main => new MainModule (this);

		public struct MainModule
		{
			readonly ParticleSystem system;
			internal MainModule (ParticleSystem system) => this.system = system;
			public float startSizeMultiplier { get => system.size; set => system.size = value; }
			public float startSpeedMultiplier { get => system.speed; set => system.speed = value; }
			public float startLifetimeMultiplier { get => system.lifetime; set => system.lifetime = value; }
		}
	}
}
