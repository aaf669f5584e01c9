using UnityEngine;
using Xunit;

// The engine stand-in is static: tests run one at a time, each on a fresh engine.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public abstract class EngineTest
{
	protected EngineTest () => Engine.Clear ();

	protected static T Add<T> (string name = "o", GameObject parent = null, string tag = "Untagged") where T : Component, new() => Level.Make (name, parent, tag).AddComponent<T> ();

	protected static void Frames (int count, float dt = 0.02f)
	{
		for (int i = 0; i < count; i++)
			Engine.Frame (dt);
	}
}
