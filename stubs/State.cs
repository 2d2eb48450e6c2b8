// Plain stand-in for Unity's renderers, materials, lightmaps, animation, audio, screen, UI and
// navigation, not Unity itself: each keeps its plain state, with only the members that the
// scripts, the example and the tests call. Nothing is drawn, heard or path-found.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Renderer : Component
	{
		Material instance;
		public bool enabled = true;
		public int lightmapIndex = -1;

		public Material material => instance ?? (instance = new Material());
	}

	public class Material : Object
	{
		readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
		public Vector2 mainTextureScale = new Vector2(1, 1);
		public Vector2 mainTextureOffset;
		public int renderQueue = 2000;

		public Color GetColor(string name)
		{
			colors.TryGetValue(name, out Color color);
			return color;
		}

		public void SetColor(string name, Color color) => colors[name] = color;
	}

	public class MeshFilter : Component
	{
	}

	public class Collider : Component
	{
	}

	public class Texture2D : Object
	{
	}

	public class LightmapData
	{
		public Texture2D lightmapColor;
	}

	public static class LightmapSettings
	{
		public static LightmapData[] lightmaps = new LightmapData[0];
	}

	public static class Screen
	{
		public static int sleepTimeout = SleepTimeout.SystemSetting;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public readonly List<AudioClip> clipsPlayed = new List<AudioClip>();

		public void PlayOneShot(AudioClip clip) => clipsPlayed.Add(clip);
	}

	public class AnimationClip : Object
	{
		public float length;
	}

	public class AnimationState
	{
		public float speed = 1;
		internal float length, time;
		internal bool playing;
	}

	// Plays by itself when its object is switched on; the host advances it each frame.
	public class Animation : Component, IEnumerable
	{
		readonly List<AnimationState> states = new List<AnimationState>();

		public bool isPlaying => states.Any(state => state.playing);

		public void AddClip(AnimationClip clip, string newName) => states.Add(new AnimationState { length = clip.length });

		/// <summary>
		/// Restarts every clip from time zero; Unity's Play() without a name plays only the default
		/// clip.
		/// </summary>
		public void Play()
		{
			foreach (AnimationState state in states)
			{
				state.time = 0;
				state.playing = true;
			}
		}

		internal void Advance(float deltaTime)
		{
			foreach (AnimationState state in states.Where(state => state.playing))
			{
				state.time += deltaTime * state.speed;
				state.playing = state.time < state.length;
			}
		}

		public IEnumerator GetEnumerator() => states.GetEnumerator();
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}

	public class RawImage : Component
	{
		public Rect uvRect;
	}
}

namespace UnityEngine.AI
{
	public class NavMeshAgent : Component
	{
		public Vector3 destination;

		/// <summary>
		/// Only stores the target and always returns true; Unity plans a path and returns false
		/// when the request fails.
		/// </summary>
		public bool SetDestination(Vector3 target)
		{
			destination = target;
			return true;
		}
	}
}
