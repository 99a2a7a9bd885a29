// Plain stand-in for the Unity engine (not rebuilt): the value types and maths that the game's scripts
// use. A rotation is kept as its Euler angles, as written.
namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3 (Vector2 vector)
		{
			return new Vector3 (vector.x, vector.y, 0f);
		}

		public static implicit operator Vector2 (Vector3 vector)
		{
			return new Vector2 (vector.x, vector.y);
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public static readonly Vector3 zero = new Vector3 (0f, 0f, 0f);

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float magnitude {
			get { return (float)System.Math.Sqrt (x * x + y * y + z * z); }
		}

		/// <summary>
		/// Unlike Unity's Vector3.Lerp, which clamps t to 0..1, this stub does not clamp, so t =
		/// 1.5 gives a point past b.
		/// </summary>
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t)
		{
			return a + (b - a) * t;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator * (Vector3 a, float d)
		{
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}
	}

	public struct Quaternion
	{
		public Vector3 eulerAngles;

		/// <summary>
		/// Unity keeps a quaternion and reads the angles back within 0 to 360; this stub keeps them
		/// as given, so Euler(0, 0, -90) reads back -90.
		/// </summary>
		public static Quaternion Euler (float x, float y, float z)
		{
			return new Quaternion { eulerAngles = new Vector3 (x, y, z) };
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public static readonly Color white = new Color (1f, 1f, 1f, 1f);

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public struct Color32
	{
		public byte r;
		public byte g;
		public byte b;
		public byte a;

		public Color32 (byte r, byte g, byte b, byte a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static implicit operator Color (Color32 color)
		{
			return new Color (color.r / 255f, color.g / 255f, color.b / 255f, color.a / 255f);
		}
	}

	public static class Mathf
	{
		/// <summary>
		/// Wraps t into [0, length).
		/// </summary>
		public static float Repeat (float t, float length)
		{
			return t - (float)System.Math.Floor (t / length) * length;
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random ();

		public static float Range (float min, float max)
		{
			return min + (float)random.NextDouble () * (max - min);
		}
	}
}
