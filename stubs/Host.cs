// Plain stand-in for the part of Unity, the host, that runs the scripts, not Unity itself:
// a scene is built with new GameObject(name) and AddComponent, Frame runs one frame,
// GameObject.SendMessage delivers an event, and Reset empties the scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public int frame;
			public float until;
		}

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Object> pending = new List<Object>();
		internal static bool running;
		static List<Routine> routines = new List<Routine>();
		static int frame;

		public static void Reset()
		{
			objects.Clear();
			pending.Clear();
			routines.Clear();
			running = false;
			frame = 0;
			Time.time = 0;
		}

		// OnEnable for what is newly active, Start, Update, coroutines, animation, LateUpdate, then the destroys.
		public static void Frame(float deltaTime)
		{
			running = true;
			frame++;
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			foreach (GameObject g in objects.ToArray()) Refresh(g);
			foreach (MonoBehaviour script in Live<MonoBehaviour>().Where(script => !script.started))
			{
				script.started = true;
				Call(script, "Start");
			}
			foreach (MonoBehaviour script in Live<MonoBehaviour>().Where(script => script.started)) Call(script, "Update");
			foreach (Routine routine in routines.ToArray())
			{
				if (!routine.owner.live) routines.Remove(routine);
				else if (routine.frame < frame && Time.time >= routine.until) Step(routine);
			}
			foreach (Animation animation in Live<Animation>()) animation.Advance(deltaTime);
			foreach (MonoBehaviour script in Live<MonoBehaviour>().Where(script => script.started)) Call(script, "LateUpdate");
			foreach (Object obj in pending.ToArray()) Remove(obj);
			pending.Clear();
		}

		static T[] Live<T>() where T : Component => objects.SelectMany(g => g.components).OfType<T>().Where(c => c.live).ToArray();

		// OnEnable or OnDisable where the object's activity has changed; Animation plays when switched on.
		internal static void Refresh(GameObject g)
		{
			bool on = g.activeInHierarchy;
			foreach (Component component in g.components.Where(c => c.live != on).ToArray())
			{
				component.live = on;
				if (on && component is Animation) ((Animation)component).Play();
				Call(component, on ? "OnEnable" : "OnDisable");
			}
		}

		// Calls a message by name, as Unity does; one that returns IEnumerator runs as a coroutine.
		internal static void Call(Component component, string message, object value = null)
		{
			MethodInfo method = component.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (method == null) return;
			try
			{
				IEnumerator body = method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value }) as IEnumerator;
				if (body == null) return;
				Routine routine = new Routine { owner = (MonoBehaviour)component, body = body };
				routines.Add(routine);
				Step(routine);
			}
			catch (TargetInvocationException e)
			{
				Report(component, e.InnerException);
			}
		}

		// Runs a coroutine to its next yield: null waits a frame, WaitForSeconds its seconds.
		static void Step(Routine routine)
		{
			routine.frame = frame;
			try
			{
				if (!routine.body.MoveNext())
				{
					routines.Remove(routine);
					return;
				}
				WaitForSeconds wait = routine.body.Current as WaitForSeconds;
				routine.until = wait == null ? 0 : Time.time + wait.seconds;
			}
			catch (Exception e)
			{
				routines.Remove(routine);
				Report(routine.owner, e);
			}
		}

		static void Report(Component component, Exception e) => Console.Error.WriteLine($"{e.GetType().Name} in {component.GetType().Name}: {e.Message}");

		// An object leaves the scene with its children; a component leaves its object.
		static void Remove(Object obj)
		{
			GameObject g = obj as GameObject;
			Component[] gone = g == null ? new[] { (Component)obj } : g.transform.Tree().SelectMany(t => t.gameObject.components).ToArray();
			foreach (Component component in gone)
			{
				component.destroyed = true;
				component.live = false;
			}
			if (g == null)
			{
				gone[0].gameObject.components.Remove(gone[0]);
				return;
			}
			foreach (Transform t in g.transform.Tree())
			{
				objects.Remove(t.gameObject);
				t.gameObject.destroyed = true;
			}
			g.transform.parent = null;
		}
	}
}
