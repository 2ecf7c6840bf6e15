// Stand-in for the Unity engine: a plain scene of named objects with components, a frame loop that calls
// Awake, Start and Update, coroutines, Invoke, SendMessage and the change of level. No rendering, no physics.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		public override string ToString() => name + " (" + GetType().FullName + ")";

		/// <summary>
		/// Destruction takes effect at once here; Unity delays the actual destruction until after
		/// the current Update loop.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj is GameObject go)
				go.Remove();
			else if (obj is Component c && c.gameObject != null)
			{
				c.gameObject.components.Remove(c);
				c.destroyed = true;
			}
		}

		/// <summary>
		/// Only the object's own components are copied, each as a shallow member copy, and children
		/// are not cloned; Unity's Instantiate clones the whole hierarchy.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = (GameObject)original;
			var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			copy.transform.localScale = source.transform.localScale;
			copy.transform.eulerAngles = source.transform.eulerAngles;
			copy.transform.position = position;
			foreach (var c in source.components)
				if (!(c is Transform))
					copy.Attach(c.Copy());
			return copy;
		}

		public static void DontDestroyOnLoad(Object target)
		{
			((target as Component)?.gameObject ?? (GameObject)target).kept = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept, destroyed;
		public string tag = "Untagged";
		public Transform transform { get; }
		public GameObject gameObject => this;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			Engine.scene.Add(this);
		}

		/// <summary>
		/// Matches the whole name only; Unity's Find also reads a name containing '/' as a path and
		/// returns only active objects.
		/// </summary>
		public static GameObject Find(string name) => Engine.scene.FirstOrDefault(g => g.name == name);

		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.scene.Where(g => g.tag == tag).ToArray();

		public T AddComponent<T>() where T : Component, new() => (T)AddComponent(typeof(T));

		internal Component AddComponent(Type type)
		{
			foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(need.type) == null)
					AddComponent(need.type);
			return Attach((Component)Activator.CreateInstance(type));
		}

		internal Component Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			if (Engine.scene.Contains(this))
				(c as MonoBehaviour)?.Call("Awake");
			return c;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		internal Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		/// <summary>
		/// A message that no component answers is silently dropped; Unity's SendMessage, with its
		/// default option, logs an error when there is no receiver.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (var mb in components.OfType<MonoBehaviour>().ToArray())
				if (!mb.destroyed)
					mb.Call(methodName, value);
		}

		internal void Remove()
		{
			if (destroyed)
				return;
			destroyed = true;
			Engine.scene.Remove(this);
			foreach (var child in transform.children.ToArray())
				child.gameObject.Remove();
			transform.parent = null;
			foreach (var c in components)
				c.destroyed = true;
		}
	}

	public class Component : Object
	{
		internal bool destroyed;
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }

		public T GetComponent<T>() => gameObject.GetComponent<T>();

		internal virtual Component Copy()
		{
			var c = (Component)MemberwiseClone();
			c.destroyed = false;
			return c;
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);
		public Vector3 eulerAngles { get; set; }

		public Vector3 position
		{
			// World position is the parent's position plus the local one, with no parent rotation
			// or scale applied, unlike Unity.
			get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
			set => localPosition = parentTransform == null ? value : value - parentTransform.position;
		}

		public Transform parent
		{
			get => parentTransform;
			set
			{
				var world = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = world;
			}
		}

		public void Rotate(Vector3 eulers) => eulerAngles += eulers;

		public void Translate(Vector3 translation) => position += translation;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var co = new Coroutine { owner = this, routine = routine, born = Engine.frame };
			if (Engine.Step(co))
				Engine.coroutines.Add(co);
			return co;
		}

		public void StopAllCoroutines() => Engine.coroutines.RemoveAll(c => c.owner == this);

		public void Invoke(string methodName, float time) => Engine.invokes.Add(new Coroutine { owner = this, name = methodName, wait = time, born = Engine.frame });

		public static void print(object message) => Debug.Log(message);

		internal override Component Copy()
		{
			var c = (MonoBehaviour)base.Copy();
			c.started = false;
			return c;
		}

		// Calls the named method, public or not, with the value where it takes one; nothing where there is none.
		internal void Call(string methodName, object value = null)
		{
			var method = Find(methodName, value == null ? 0 : 1) ?? Find(methodName, 0);
			if (method == null)
				return;
			var type = method.GetParameters().FirstOrDefault()?.ParameterType;
			var args = type == null ? null : new[] { type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type) };
			try
			{
				method.Invoke(method.IsStatic ? null : this, args);
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine("error in " + GetType().Name + "." + methodName + ": " + e.InnerException);
			}
		}

		MethodInfo Find(string methodName, int count)
		{
			var key = (GetType(), methodName, count);
			if (!methods.TryGetValue(key, out var method))
			{
				for (var t = GetType(); method == null && t != null; t = t.BaseType)
					method = t.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == count);
				methods[key] = method;
			}
			return method;
		}
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal string name;
		internal float wait;
		internal int born;
	}

	// The host's side: the level loader, the frame loop and prefabs kept out of the scene.
	public static class Engine
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<Coroutine> invokes = new List<Coroutine>();
		internal static int frame;
		internal static bool running;
		internal static int? pendingLevel;

		public static Action<int> LevelLoader;
		public static IReadOnlyList<GameObject> Objects => scene;
		public const float FrameTime = 1f / 30f;

		public static GameObject Prefab(string name)
		{
			var go = new GameObject(name);
			scene.Remove(go);
			return go;
		}

		public static void Run(float seconds) => Frames((int)Math.Round(seconds / FrameTime));

		public static void Frames(int count)
		{
			for (int i = 0; i < count; i++)
				Frame();
		}

		static void Frame()
		{
			running = true;
			frame++;
			Time.deltaTime = FrameTime * Time.timeScale;
			foreach (var mb in Behaviours().Where(b => !b.started && b.enabled))
			{
				mb.started = true;
				mb.Call("Start");
			}
			foreach (var mb in Behaviours().Where(b => b.started && b.enabled))
				mb.Call("Update");
			foreach (var co in coroutines.ToArray())
				if (co.owner.destroyed)
					coroutines.Remove(co);
				else if (co.born < frame && coroutines.Contains(co) && (co.wait -= Time.deltaTime) <= 0f && !Step(co))
					coroutines.Remove(co);
			foreach (var inv in invokes.ToArray())
				if (inv.owner.destroyed || inv.born < frame && (inv.wait -= Time.deltaTime) <= 0f)
				{
					invokes.Remove(inv);
					if (!inv.owner.destroyed)
						inv.owner.Call(inv.name);
				}
			running = false;
			if (pendingLevel is int level)
				Load(level);
		}

		static IEnumerable<MonoBehaviour> Behaviours() =>
			scene.ToArray().SelectMany(g => g.components.OfType<MonoBehaviour>().ToArray()).Where(b => !b.destroyed);

		internal static bool Step(Coroutine co)
		{
			if (!co.routine.MoveNext())
				return false;
			co.wait = (co.routine.Current as WaitForSeconds)?.seconds ?? 0f;
			return true;
		}

		internal static void Load(int level)
		{
			if (running)
			{
				pendingLevel = level;
				return;
			}
			pendingLevel = null;
			foreach (var go in scene.Where(g => !g.kept && g.transform.parent == null).ToArray())
				go.Remove();
			Application.loadedLevel = level;
			LevelLoader?.Invoke(level);
		}
	}
}
