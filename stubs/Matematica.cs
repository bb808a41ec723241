// Stand-in for the Unity engine: vectors, rotations, colours and the number helpers.
using System;
using System.Globalization;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
		public static Vector3 forward => new Vector3(0, 0, 1);
		public static Vector3 one => new Vector3(1, 1, 1);
		/// <summary>
		/// Any index other than 0 or 1 gives z here, where Unity throws for an index outside 0 to
		/// 2.
		/// </summary>
		public float this[int index] => index == 0 ? x : index == 1 ? y : z;
		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}
		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}
		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}
		public static Vector3 Cross(Vector3 a, Vector3 b)
		{
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}
		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}
		public static Quaternion identity => new Quaternion(0, 0, 0, 1);

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z, a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}
		public static Vector3 operator *(Quaternion rotation, Vector3 point)
		{
			Vector3 eje = new Vector3(rotation.x, rotation.y, rotation.z);
			Vector3 giro = Vector3.Cross(eje, point) * 2;
			return point + giro * rotation.w + Vector3.Cross(eje, giro);
		}
		/// <summary>
		/// Degrees about z, then x, then y, as the engine applies them.
		/// </summary>
		public static Quaternion Euler(float x, float y, float z)
		{
			return Eje(new Vector3(0, 1, 0), y) * Eje(new Vector3(1, 0, 0), x) * Eje(new Vector3(0, 0, 1), z);
		}
		/// <summary>
		/// The rotation whose forward is the given direction, with no roll.
		/// </summary>
		public static Quaternion LookRotation(Vector3 forward)
		{
			double alto = Math.Asin(-forward.y / forward.magnitude), giro = Math.Atan2(forward.x, forward.z);
			// A zero direction gives NaN angles here, where Unity logs a message and returns the
			// identity.
			return Euler((float)(alto / Mathf.Deg2Rad), (float)(giro / Mathf.Deg2Rad), 0);
		}
		static Quaternion Eje(Vector3 eje, float grados)
		{
			double mitad = grados * Mathf.Deg2Rad / 2;
			Vector3 v = eje * (float)Math.Sin(mitad);
			return new Quaternion(v.x, v.y, v.z, (float)Math.Cos(mitad));
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
		public static Color white => new Color(1, 1, 1, 1);
		public static Color magenta => new Color(1, 0, 1, 1);
	}

	public struct Rect
	{
		/// <summary>
		/// The arguments are dropped and the struct keeps no fields, unlike Unity's Rect, which
		/// holds x, y, width and height.
		/// </summary>
		public Rect(float x, float y, float width, float height)
		{
		}
	}

	public static class Mathf
	{
		public const float Deg2Rad = (float)Math.PI / 180;

		public static float Lerp(float a, float b, float t)
		{
			return a + (b - a) * Math.Clamp(t, 0, 1);
		}
	}

	public static class Random
	{
		static readonly System.Random azar = new System.Random();

		/// <summary>
		/// The maximum is excluded.
		/// </summary>
		public static int Range(int min, int max)
		{
			return azar.Next(min, max);
		}
	}
}
