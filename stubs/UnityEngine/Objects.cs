// Stand-in for the game engine's objects and components (UnityEngine), written for these scripts only: the engine itself cannot be had here.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
		/// <summary>
		/// The copy here has only a name and a Transform, unlike Unity, which clones every
		/// component and appends (Clone) to the name.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = new GameObject (original.name);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.Out.WriteLine ("instantiate " + copy.name + " at " + position);
			return copy;
		}
		public static void Destroy (Object obj)
		{
			if (!Engine.destroys.Contains (obj))
				Engine.destroys.Add (obj);
		}
	}

	public class Component : Object
	{
		internal bool loaded, started;
		public GameObject gameObject { get; internal set; }
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public Transform transform => gameObject.transform;
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public Rigidbody rigidbody => gameObject.rigidbody;
		public GUITexture guiTexture => (GUITexture) GetComponent (typeof (GUITexture));
		public Component GetComponent (Type type) => gameObject.GetComponent (type);
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print (object message) => Engine.Out.WriteLine (message);
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		public readonly List<Component> components = new List<Component> ();
		public Transform transform;
		public GameObject (string name)
		{
			this.name = name;
			transform = (Transform) AddComponent (typeof (Transform));
			Engine.objects.Add (this);
		}
		public Component AddComponent (Type type)
		{
			Component c = (Component) Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			return c;
		}
		public Component GetComponent (Type type) => components.Find (type.IsInstanceOfType);
		public Rigidbody rigidbody => (Rigidbody) GetComponent (typeof (Rigidbody));
	}

	public class Transform : Component
	{
		public Vector3 position, eulerAngles, localScale = new Vector3 (1, 1, 1);
		public Quaternion rotation { get => new Quaternion { eulerAngles = eulerAngles }; set => eulerAngles = value.eulerAngles; }
		public Vector3 right
		{
			get
			{
				float r = MathF.PI / 180, sx = MathF.Sin (eulerAngles.x * r), cx = MathF.Cos (eulerAngles.x * r), sy = MathF.Sin (eulerAngles.y * r);
				float cy = MathF.Cos (eulerAngles.y * r), sz = MathF.Sin (eulerAngles.z * r), cz = MathF.Cos (eulerAngles.z * r);
				return new Vector3 (cz * cy + sz * sx * sy, sz * cx, sz * sx * cy - cz * sy);
			}
		}
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;
		/// <summary>
		/// Returns the first object with a Camera, unlike Unity, which picks the camera tagged
		/// MainCamera.
		/// </summary>
		public static Camera main => (Camera) Engine.objects.Select (o => o.GetComponent (typeof (Camera))).FirstOrDefault (c => c != null);
		public Vector3 ScreenToWorldPoint (Vector3 p)
		{
			float unit = 2 * orthographicSize / Screen.height;
			return transform.position + new Vector3 ((p.x - Screen.width / 2f) * unit, (p.y - Screen.height / 2f) * unit, p.z);
		}
		/// <summary>
		/// Always gives an orthographic ray along +z with rotation ignored, unlike Unity, which
		/// follows the camera's projection and rotation.
		/// </summary>
		public Ray ScreenPointToRay (Vector3 p) => new Ray (ScreenToWorldPoint (new Vector3 (p.x, p.y, 0)), new Vector3 (0, 0, 1));
	}

	public class BoxCollider : Component
	{
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public void AddForce (Vector3 force) => velocity = velocity + force * Time.deltaTime;
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
	}

	public class AudioSource : Behaviour
	{
		public static void PlayClipAtPoint (AudioClip clip, Vector3 position) => Engine.Out.WriteLine ("play " + clip.name);
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class AudioClip : Object
	{
	}

	public class GUISkin : Object
	{
	}

	public class GUIStyle
	{
		public string name;
		public static implicit operator GUIStyle (string name) => new GUIStyle { name = name };
	}
}
