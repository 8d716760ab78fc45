// Stand-in for the Unity engine (not Unity): its value types, enums and math.
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			t = Mathf.Clamp(t, 0, 1);
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}
	}

	/// <summary>
	/// Held as Euler angles of 0 to 360: right for turns about one axis at a time.
	/// </summary>
	public struct Quaternion
	{
		Vector3 euler;

		public Vector3 eulerAngles { get { return euler; } }

		public static Quaternion Euler(float x, float y, float z)
		{
			Quaternion q;
			q.euler = new Vector3(Wrap(x), Wrap(y), Wrap(z));
			return q;
		}

		public static Quaternion Euler(Vector3 euler)
		{
			return Euler(euler.x, euler.y, euler.z);
		}

		/// <summary>
		/// Turns from a toward b by the shorter way, t of the angle.
		/// </summary>
		public static Quaternion Lerp(Quaternion a, Quaternion b, float t)
		{
			t = Mathf.Clamp(t, 0, 1);
			Vector3 p = a.euler;
			Vector3 q = b.euler;
			return Euler(p.x + Delta(p.x, q.x) * t, p.y + Delta(p.y, q.y) * t, p.z + Delta(p.z, q.z) * t);
		}

		static float Wrap(float angle)
		{
			angle %= 360;
			return angle < 0 ? angle + 360 : angle;
		}

		static float Delta(float from, float to)
		{
			float d = Wrap(to - from);
			return d > 180 ? d - 360 : d;
		}
	}

	public static class Mathf
	{
		public static float Sqrt(float f)
		{
			return (float)Math.Sqrt(f);
		}

		public static float Pow(float f, float p)
		{
			return (float)Math.Pow(f, p);
		}

		public static float Abs(float f)
		{
			return Math.Abs(f);
		}

		public static float Clamp(float value, float min, float max)
		{
			return Math.Min(Math.Max(value, min), max);
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red { get { return new Color(1, 0, 0, 1); } }

		public static Color white { get { return new Color(1, 1, 1, 1); } }

		public static implicit operator Color(Color32 c)
		{
			return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
		}

		public override string ToString()
		{
			return string.Format("RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
		}
	}

	public struct Color32
	{
		public byte r;
		public byte g;
		public byte b;
		public byte a;

		public Color32(byte r, byte g, byte b, byte a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public struct Rect
	{
	}

	public struct Resolution
	{
	}

	public enum KeyCode
	{
		/// <summary>
		/// Escape has the value 0 here, while Unity's KeyCode.Escape is 27, so only the name
		/// matches.
		/// </summary>
		Escape
	}

	public enum NetworkReachability
	{
		NotReachable,
		/// <summary>
		/// Unity has ReachableViaCarrierDataNetwork between these two, so this value is 2 there and
		/// 1 here.
		/// </summary>
		ReachableViaLocalAreaNetwork
	}

	public enum SendMessageOptions
	{
		RequireReceiver,
		DontRequireReceiver
	}
}
