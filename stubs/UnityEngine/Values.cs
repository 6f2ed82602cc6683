// Stand-in for the game engine's value types (UnityEngine), written for these scripts only: the engine itself cannot be had here.
using System;
using System.Globalization;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;
		public static Vector3 zero => new Vector3 (0, 0, 0);
		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
		/// <summary>
		/// Any index other than 0 or 1 gives z here, whereas Unity throws for indexes above 2.
		/// </summary>
		public float this [int i] => i == 0 ? x : i == 1 ? y : z;
		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);
		public static implicit operator Vector3 (Vector2 v) => new Vector3 (v.x, v.y, 0);
		public static string Format (float f) => (Math.Round (f, 2) + 0).ToString (CultureInfo.InvariantCulture);
		public override string ToString () => "(" + Format (x) + ", " + Format (y) + ", " + Format (z) + ")";
	}

	public struct Quaternion
	{
		public Vector3 eulerAngles;
		public static Quaternion identity => new Quaternion ();
	}

	public struct Matrix4x4
	{
		public Vector3 translation, scale;
		public static Matrix4x4 TRS (Vector3 pos, Quaternion q, Vector3 s) => new Matrix4x4 { translation = pos, scale = s };
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
		public bool Contains (Vector2 p) => p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
		public override string ToString () => "(" + Vector3.Format (x) + ", " + Vector3.Format (y) + ", " + Vector3.Format (width) + ", " + Vector3.Format (height) + ")";
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray (Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction * (1 / MathF.Sqrt (direction.x * direction.x + direction.y * direction.y + direction.z * direction.z));
		}
	}

	public struct RaycastHit
	{
		public Transform transform;
		public Vector3 point;
	}

	public enum TouchPhase { Began, Moved }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Mathf
	{
		public const float Infinity = float.PositiveInfinity;
	}

	public static class Screen
	{
		/// <summary>
		/// The size is fixed here, unlike Unity, where these are properties that give the current
		/// screen size.
		/// </summary>
		public const int width = 1024, height = 768;
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu (string menuName)
		{
		}
	}
}
