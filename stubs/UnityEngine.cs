// Stand-in for the Unity engine: the members the scripts call, and Time.RunFrame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Unlike Unity, which copies the child hierarchy and keeps the original's active state,
		/// this clones one object, always active, with shallow component copies and only the
		/// position.
		/// </summary>
		public static Object Instantiate(Object original)
		{
			GameObject from = (GameObject)original, copy = new GameObject(from.name + "(Clone)");
			copy.transform.position = from.transform.position;
			foreach (Component c in from.components)
				copy.Add((Component)c.MemberwiseClone());
			return copy;
		}

		/// <summary>
		/// Unity defers destruction until after the frame's updates, but here the object leaves the
		/// list at once, its OnDestroy methods run inside the call, and a component argument
		/// throws.
		/// </summary>
		public static void Destroy(Object obj)
		{
			GameObject o = (GameObject)obj;
			GameObject.all.Remove(o);
			o.components.ForEach(c => c.Call("OnDestroy"));
		}
	}

	public class GameObject : Object
	{
		internal static List<GameObject> all = new();
		internal List<Component> components = new();
		public Transform transform;
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			all.Add(this);
		}

		public T AddComponent<T>() where T : Component, new() => (T)Add(new T());

		internal Component Add(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			c.Call("Awake");
			return c;
		}

		public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);

		/// <summary>
		/// Only a flag: unlike Unity, RunFrame still updates an inactive object, coroutines keep
		/// running after their object is deactivated or destroyed, and SetActive calls no OnEnable
		/// or OnDisable.
		/// </summary>
		public void SetActive(bool value) => activeSelf = value;

		public static GameObject Find(string name) => all.Find(o => o.activeSelf && o.name == name);
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();
		public Collider2D collider2D => GetComponent<Collider2D>();

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		// Calls the most derived method of that name, if any.
		internal object Call(string method)
		{
			for (Type t = GetType(); t != typeof(Component); t = t.BaseType)
			{
				var m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, Type.EmptyTypes);
				if (m != null)
					return m.Invoke(this, null);
			}
			return null;
		}
	}

	public class Transform : Component { public Vector3 position; }

	public class Behaviour : Component { public bool enabled = true; }

	public class Collider2D : Behaviour { }

	public class Rigidbody2D : Component { public float gravityScale = 1; }

	public class SpriteRenderer : Component { public Color color = new Color(1, 1, 1, 1); }

	public class Animator : Behaviour
	{
		public void SetTrigger(string name) => Debug.Log("Animator.SetTrigger " + name);
	}

	public class MonoBehaviour : Behaviour
	{
		class Routine { public IEnumerator body; public float wait; public int frame; }

		static List<Routine> routines = new();

		public void StartCoroutine(string methodName) => StartCoroutine((IEnumerator)Call(methodName));

		// Runs at once up to its first yield, then from the next frame.
		public void StartCoroutine(IEnumerator routine)
		{
			Routine r = new Routine { body = routine, frame = Time.frames };
			routines.Add(r);
			Step(r);
		}

		static void Step(Routine r)
		{
			if (r.body.MoveNext())
				r.wait = r.body.Current is WaitForSeconds w ? w.seconds : 0;
			else
				routines.Remove(r);
		}

		internal static void ResumeAll(float deltaTime)
		{
			foreach (Routine r in routines.ToArray())
				if (r.frame != Time.frames && (r.wait -= deltaTime) <= 0)
					Step(r);
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public static class Time
	{
		public static float deltaTime;
		internal static int frames;
		static HashSet<Component> started = new();

		// One frame: Start once before a component's first Update, then Update, then the coroutines.
		public static void RunFrame(float seconds)
		{
			deltaTime = seconds;
			frames++;
			foreach (GameObject o in GameObject.all.ToArray())
				foreach (Component c in o.components.ToArray())
				{
					if (started.Add(c))
						c.Call("Start");
					c.Call("Update");
				}
			MonoBehaviour.ResumeAll(seconds);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

		static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;

		// The direction turned by t of the angle between a and b; the length interpolated.
		public static Vector3 Slerp(Vector3 a, Vector3 b, float t)
		{
			float la = MathF.Sqrt(Dot(a, a)), lb = MathF.Sqrt(Dot(b, b)), angle = MathF.Max(1e-4f, MathF.Acos(Math.Clamp(Dot(a, b) / (la * lb), -1, 1)));
			float length = (la + (lb - la) * t) / MathF.Sin(angle), ka = MathF.Sin((1 - t) * angle) * length / la, kb = MathF.Sin(t * angle) * length / lb;
			return new Vector3(a.x * ka + b.x * kb, a.y * ka + b.y * kb, a.z * ka + b.z * kb);
		}

		public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public static class Mathf
	{
		public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public enum RuntimePlatform { LinuxPlayer, Android }

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
	}
}
