// Stand-in for the Unity engine: the value types, the static services and the components that only hold state.
using System;

namespace UnityEngine
{
	public record struct Vector2(float x, float y)
	{
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0f);
	}

	/// <summary>
	/// Equality is exact on each component, as for any record struct; Unity's Vector3 == counts
	/// vectors within a small tolerance as equal.
	/// </summary>
	public record struct Vector3(float x, float y, float z)
	{
		public Vector3(float x, float y) : this(x, y, 0f) { }
		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
	}

	public struct Quaternion
	{
		public static Quaternion identity => default;
	}

	public record struct Color(float r, float g, float b, float a);

	public static class Mathf
	{
		public static int FloorToInt(float f) => (int)Math.Floor(f);
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();
		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1f;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Input
	{
		public static Vector3 mousePosition;
	}

	public class Camera
	{
		public static Camera main { get; } = new Camera();
		/// <summary>
		/// Returns the point unchanged, so screen and world coordinates coincide; Unity's camera
		/// converts through its projection.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 position) => position;
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public static class Screen
	{
		public static bool fullScreen = true;
	}

	public static class Handheld
	{
		public static void Vibrate() => Console.WriteLine("vibrate");
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static void LoadLevel(int index) => Engine.Load(index);
		public static void OpenURL(string url) => Console.WriteLine("open url: " + url);
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public readonly Type type;
		public RequireComponent(Type type) => this.type = type;
	}

	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute(string header) { }
	}

	public class SpaceAttribute : Attribute
	{
		public SpaceAttribute(float height) { }
	}

	public class Rigidbody : Component
	{
		public bool useGravity = true;
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float drag;
	}

	public class Collider : Component { }

	public class BoxCollider : Collider { }

	public class Collider2D : Behaviour { }

	public class CircleCollider2D : Collider2D
	{
		public float radius = 0.5f;
	}

	public class Collision2D
	{
		public GameObject gameObject;
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	public class ParticleSystem : Component
	{
		public Color startColor = new Color(1f, 1f, 1f, 1f);
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}
}

// The scripts import UnityEngine.UI and use nothing in it; a namespace needs a type to exist.
namespace UnityEngine.UI
{
	class Namespace { }
}
