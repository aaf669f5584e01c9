// Stand-in for Unity's physics API (Rigidbody, Collider, ConstantForce, Physics, LayerMask). There
// is no physics engine: forces change velocity and spin, ignores are recorded for the host to read,
// and collisions come from the host by SendMessage. Not Unity's code.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ForceMode { Force, Impulse }

	public class Collider : Component { }

	public class ConstantForce : Behaviour
	{
		public Vector3 force;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		Vector3 spin;
		bool frozen;
		public float maxAngularVelocity = 7;
		public bool useGravity = true;
		public float mass = 1;

		public Vector3 angularVelocity {
			get => spin;
			set => spin = frozen ? Vector3.zero : value.magnitude > maxAngularVelocity ? value * (maxAngularVelocity / value.magnitude) : value;
		}

		public bool freezeRotation {
			get => frozen;
			set {
				frozen = value;
				angularVelocity = spin;
			}
		}

		public Quaternion rotation {
			get => transform.rotation;
			set => transform.rotation = value;
		}

		public Vector3 worldCenterOfMass => transform.position;

		static float Scale (ForceMode mode) => mode == ForceMode.Impulse ? 1 : Time.deltaTime;

		/// <summary>
		/// The position is ignored, so no torque arises; in Unity, a force applied off the centre
		/// of mass also spins the body.
		/// </summary>
		public void AddForceAtPosition (Vector3 force, Vector3 position, ForceMode mode = ForceMode.Force) => velocity = velocity + force * (Scale (mode) / mass);

		/// <summary>
		/// Mass and inertia are ignored here, unlike Unity.
		/// </summary>
		public void AddTorque (Vector3 torque, ForceMode mode = ForceMode.Force) => angularVelocity = spin + torque * Scale (mode);
	}

	public static class Physics
	{
		static readonly HashSet<(Collider, Collider)> ignoredPairs = new HashSet<(Collider, Collider)> ();
		static readonly HashSet<(int, int)> ignoredLayers = new HashSet<(int, int)> ();

		public static void IgnoreCollision (Collider a, Collider b, bool ignore = true)
		{
			if (ignore)
				ignoredPairs.Add ((a, b));
			else
				ignoredPairs.Remove ((a, b));
		}

		public static bool GetIgnoreCollision (Collider a, Collider b) => ignoredPairs.Contains ((a, b)) || ignoredPairs.Contains ((b, a));

		public static void IgnoreLayerCollision (int a, int b, bool ignore = true)
		{
			if (ignore)
				ignoredLayers.Add ((a, b));
			else
				ignoredLayers.Remove ((a, b));
		}

		public static bool GetIgnoreLayerCollision (int a, int b) => ignoredLayers.Contains ((a, b)) || ignoredLayers.Contains ((b, a));

		internal static void Clear ()
		{
			ignoredPairs.Clear ();
			ignoredLayers.Clear ();
			LayerMask.layers.Clear ();
		}
	}

	public struct LayerMask
	{
		internal static readonly Dictionary<string, int> layers = new Dictionary<string, int> ();

		/// <summary>Each new name takes the next free user layer, from 8 upward.</summary>
		public static int NameToLayer (string layerName)
		{
			// Unity gives -1 for a name missing from its layer settings instead of assigning a
			// layer.
			if (!layers.TryGetValue (layerName, out int layer))
				layers[layerName] = layer = 8 + layers.Count;
			return layer;
		}
	}
}
