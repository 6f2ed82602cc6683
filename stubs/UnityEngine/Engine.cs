// Stand-in for the game engine (UnityEngine): it runs the scripts' messages, coroutines, time, input, GUI clicks and rays
// the way the engine does, for a host program that builds the scenes and feeds the input. The engine cannot be had here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double wake;
		}

		public static TextWriter Out = Console.Out;
		public static Action<string> BuildLevel;
		public static bool quit;
		public static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Object> destroys = new List<Object> ();
		internal static string levelToLoad;
		static readonly List<Routine> routines = new List<Routine> ();
		static double now;

		public static void Reset (TextWriter output)
		{
			Out = output;
			quit = false;
			now = 0;
			Time.timeScale = 1;
			Application.loadedLevel = 0;
			GUI.drawn.Clear ();
			Input.mouseHeld = new bool[3];
			EndFrameInput ();
			Load (null);
		}

		public static void Load (string level)
		{
			objects.Clear ();
			routines.Clear ();
			destroys.Clear ();
			levelToLoad = null;
			if (level == null)
				return;
			if (int.TryParse (level, out int number))
				Application.loadedLevel = number;
			BuildLevel?.Invoke (level);
		}

		public static void Frame ()
		{
			foreach (MonoBehaviour b in Scripts ().Where (b => !b.loaded))
			{
				b.loaded = true;
				Send (b, "Main");
			}
			foreach (MonoBehaviour b in Scripts ().Where (b => b.enabled && !b.started))
			{
				b.started = true;
				if (Send (b, "Start") is IEnumerator body)
				{
					routines.Add (new Routine { owner = b, body = body });
					Step (routines[routines.Count - 1]);
				}
			}
			now += Time.deltaTime;
			foreach (MonoBehaviour b in Scripts ().Where (b => b.enabled && b.started))
				Send (b, "Update");
			// Rigidbodies here move only by their velocity, with no gravity, drag or collisions,
			// unlike Unity's physics.
			foreach (GameObject o in objects)
				if (o.rigidbody != null)
					o.transform.position = o.transform.position + o.rigidbody.velocity * Time.deltaTime;
			foreach (Routine r in routines.ToList ())
				if (now >= r.wake - 1e-5)
					Step (r);
			GUI.drawn.Clear ();
			foreach (MonoBehaviour b in Scripts ().Where (b => b.enabled && b.started))
			{
				GUI.skin = null;
				GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (1, 1, 1));
				Send (b, "OnGUI");
			}
			foreach (Object d in destroys)
			{
				Component c = d as Component;
				if (c != null)
					c.gameObject.components.Remove (c);
				else
					objects.Remove ((GameObject) d);
				routines.RemoveAll (r => r.owner == d || r.owner.gameObject == d);
				Out.WriteLine ("destroy " + d.name);
			}
			destroys.Clear ();
			if (levelToLoad != null)
				Load (levelToLoad);
			EndFrameInput ();
		}

		static void EndFrameInput ()
		{
			Input.touches = new Touch[0];
			Input.mouseDown = new bool[3];
			Input.keysDown.Clear ();
			GUI.click = null;
		}

		static List<MonoBehaviour> Scripts () => objects.SelectMany (o => o.components).OfType<MonoBehaviour> ().ToList ();

		static object Send (MonoBehaviour b, string message)
		{
			MethodInfo method = b.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			try
			{
				return method?.Invoke (b, null);
			}
			catch (TargetInvocationException e)
			{
				Fail (b, message, e.InnerException);
				return null;
			}
		}

		static void Step (Routine r)
		{
			try
			{
				if (!r.body.MoveNext ())
				{
					routines.Remove (r);
					return;
				}
			}
			catch (Exception e)
			{
				Fail (r.owner, "coroutine", e);
				routines.Remove (r);
				return;
			}
			// Only WaitForSeconds delays a coroutine here, and any other yielded value resumes it
			// next frame.
			r.wake = now + ((r.body.Current as WaitForSeconds)?.seconds ?? 0);
		}

		static void Fail (MonoBehaviour b, string message, Exception e) => Out.WriteLine (b.name + " " + b.GetType ().Name + "." + message + ": " + e.GetType ().Name + ": " + e.Message);
	}

	public static class Time
	{
		public static float timeScale = 1;
		/// <summary>
		/// Each frame is a fixed 0.02 s scaled by timeScale, unlike Unity, where deltaTime is the
		/// measured frame time; at timeScale 0 it is 0, so the clock and all waits stand still.
		/// </summary>
		public static float deltaTime => 0.02f * timeScale;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static Vector3 mousePosition;
		public static bool[] mouseDown = new bool[3], mouseHeld = new bool[3];
		public static readonly List<string> keysDown = new List<string> ();
		public static bool GetMouseButtonDown (int button) => mouseDown[button];
		public static bool GetMouseButton (int button) => mouseHeld[button];
		public static bool GetKeyDown (string name) => keysDown.Contains (name);
	}

	public static class GUI
	{
		public static GUISkin skin;
		public static Matrix4x4 matrix;
		public static Vector2? click;
		public static readonly List<string> drawn = new List<string> ();
		public static bool Button (Rect position, string text, GUIStyle style)
		{
			drawn.Add ("Button \"" + text + "\" " + position);
			if (click == null)
				return false;
			Vector2 p = new Vector2 ((click.Value.x - matrix.translation.x) / matrix.scale.x, (click.Value.y - matrix.translation.y) / matrix.scale.y);
			if (!position.Contains (p))
				return false;
			click = null;
			return true;
		}
		public static void Box (Rect position, string text, GUIStyle style) => drawn.Add ("Box \"" + text + "\" " + position);
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static void LoadLevel (int index) => LoadLevel (index.ToString ());
		public static void LoadLevel (string name)
		{
			Engine.Out.WriteLine ("load level " + name);
			Engine.levelToLoad = name;
		}
		public static void Quit ()
		{
			Engine.Out.WriteLine ("quit");
			Engine.quit = true;
		}
	}

	public static class Physics
	{
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) => Raycast (new Ray (origin, direction), out hitInfo, maxDistance);
		public static bool Raycast (Ray ray, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = -1)
		{
			hitInfo = new RaycastHit ();
			float nearest = maxDistance;
			// Only BoxCollider objects can be hit, as axis-aligned boxes built from position and
			// localScale with rotation ignored, unlike Unity, which tests every collider shape and
			// honours rotation.
			foreach (GameObject o in Engine.objects.Where (o => o.GetComponent (typeof (BoxCollider)) != null && (layerMask & 1 << o.layer) != 0))
			{
				float near = float.NegativeInfinity, far = float.PositiveInfinity;
				for (int i = 0; i < 3; i++)
				{
					float low = (o.transform.position[i] - o.transform.localScale[i] / 2 - ray.origin[i]) / ray.direction[i];
					float high = (o.transform.position[i] + o.transform.localScale[i] / 2 - ray.origin[i]) / ray.direction[i];
					near = Math.Max (near, Math.Min (low, high));
					far = Math.Min (far, Math.Max (low, high));
				}
				if (near > 0 && near <= far && near <= nearest)
				{
					nearest = near;
					hitInfo = new RaycastHit { transform = o.transform, point = ray.origin + ray.direction * near };
				}
			}
			return hitInfo.transform != null;
		}
	}
}
