using UnityEngine;
using Xunit;

// The scene is shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Builds a scene as a Unity user would and runs it frame by frame through the stand-in's host.
public abstract class SceneTest
{
	protected SceneTest()
	{
		// Each test starts from an empty scene.
		Host.Reset();
	}

	protected static T Add<T>(string name = "object") where T : Component, new() => new GameObject(name).AddComponent<T>();

	protected static GameObject Make(string name, Vector3 position = default, Transform parent = null, string tag = "Untagged")
	{
		GameObject g = new GameObject(name) { tag = tag };
		// The parent is set first, so the position given is a world position.
		g.transform.parent = parent;
		g.transform.position = position;
		return g;
	}

	// Half a second a frame keeps the sums of time exact.
	protected static void Run(int frames)
	{
		for (int i = 0; i < frames; i++) Host.Frame(0.5f);
	}
}
