// Stand-in for Unity's engine: vectors, rotations, rectangles, maths, random numbers, materials and textures.
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector4(Vector2 v) => new Vector4(v.x, v.y, 0, 0);
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero => new Vector3(0, 0, 0);
		public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public struct Vector4
	{
		public float x, y, z, w;
		public Vector4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
	}

	// Holds the Euler angles it was made from.
	public struct Quaternion
	{
		/// <summary>
		/// The angles are kept exactly as given, so a negative angle reads back negative. Unity
		/// derives eulerAngles from the quaternion and returns each angle in the range 0 to 360.
		/// </summary>
		public Vector3 eulerAngles;
		public static Quaternion Euler(float x, float y, float z) => new Quaternion { eulerAngles = new Vector3(x, y, z) };
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
	}

	public static class Mathf
	{
		public const float PI = (float)System.Math.PI;
		public static float Sin(float f) => (float)System.Math.Sin(f);
		public static float Cos(float f) => (float)System.Math.Cos(f);
		public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
	}

	public static class Random
	{
		static System.Random generator = new System.Random();
		public static float value => (float)generator.NextDouble();
		public static void InitState(int seed) => generator = new System.Random(seed);
	}

	public class Material : Object
	{
		readonly Dictionary<string, Vector4> vectors = new Dictionary<string, Vector4>();
		public void SetVector(string name, Vector4 value) => vectors[name] = value;
		public Vector4 GetVector(string name) => vectors.TryGetValue(name, out var v) ? v : default;
	}

	public class Texture : Object
	{
		public int width, height;
	}

	// Blank.
	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}
}
