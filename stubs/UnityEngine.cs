// Stand-in for the Unity engine (UnityEngine): the members the scripts call, under Unity's names, and the host's
// side (Host) that does the engine's part: scene loads, frames, messages, Invoke, coroutines, input and collisions.
// No physics simulation and no rendering: forces change a Rigidbody's velocity, and nothing moves a body by it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using N = System.Numerics;

namespace UnityEngine
{
	public static class Host
	{
		public static readonly List<(string name, Action build)> Scenes = new List<(string, Action)>();
		public static readonly List<GameObject> Objects = new List<GameObject>();
		public static bool quit;
		internal static string pending;
		internal static bool building;
		internal static double clock;
		static readonly List<(MonoBehaviour b, string method, double due, float rate)> invokes = new List<(MonoBehaviour, string, double, float)>();
		static readonly List<(MonoBehaviour b, IEnumerator routine)> coroutines = new List<(MonoBehaviour, IEnumerator)>();

		// One frame of dt seconds: a pending scene load, new behaviours' Start, due Invoke calls, coroutine steps,
		// FixedUpdate, Update, LateUpdate, then the one-frame input is cleared.
		public static void Frame(float dt)
		{
			if (pending != null)
				Load(pending);
			Time.deltaTime = dt;
			clock += dt;
			// Start returning an IEnumerator becomes a routine that then advances one step a frame
			// whatever it yields, unlike Unity, which waits as the yielded instruction says.
			foreach (var b in Live().Where(b => !b.started))
			{
				b.started = true;
				if (Send(b, "Start") is IEnumerator routine)
					coroutines.Add((b, routine));
			}
			for (int i = 0; i < invokes.Count; i++)
				if (invokes[i].due <= clock + 1e-6)
				{
					var (b, method, due, rate) = invokes[i];
					invokes[i] = (b, method, rate > 0 ? due + rate : double.MaxValue, rate);
					Send(b, method);
					i--;
				}
			invokes.RemoveAll(i => i.b.destroyed || i.due == double.MaxValue);
			foreach (var c in coroutines.ToArray())
				if (c.b.destroyed || !c.routine.MoveNext())
					coroutines.Remove(c);
			// FixedUpdate runs once a frame with the frame's deltaTime, unlike Unity, which runs
			// it on its own fixed timestep, zero or several times a frame.
			foreach (var message in new[] { "FixedUpdate", "Update", "LateUpdate" })
				foreach (var b in Live())
					Send(b, message);
			Input.down.Clear();
			Input.up.Clear();
		}

		// The physics engine's report that a and b collided.
		public static void Collide(GameObject a, GameObject b)
		{
			// Any two objects can be reported, and only a disabled BoxCollider stops the messages;
			// Unity sends OnCollisionEnter only for colliders with a Rigidbody involved.
			if (a.GetComponent<BoxCollider>() is { enabled: false } || b.GetComponent<BoxCollider>() is { enabled: false })
				return;
			foreach (var (self, other) in new[] { (a, b), (b, a) })
				foreach (var m in self.components.OfType<MonoBehaviour>().ToArray())
					Send(m, "OnCollisionEnter", new Collision { gameObject = other });
		}

		public static void Hold(string key)
		{
			Input.held.Add(key);
			Input.down.Add(key);
		}

		public static void Release(string key)
		{
			Input.held.Remove(key);
			Input.up.Add(key);
		}

		static void Load(string name)
		{
			pending = null;
			foreach (var o in Objects.ToArray())
				Object.Destroy(o);
			Application.loadedLevelName = name;
			building = true;
			Scenes.Find(s => s.name == name).build();
			building = false;
			foreach (var o in Objects.ToArray())
				if (o.activeSelf)
					o.Wake();
		}

		static MonoBehaviour[] Live() => Objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToArray();

		internal static void Schedule(MonoBehaviour b, string method, float time, float rate) => invokes.Add((b, method, clock + time, rate));

		internal static void Cancel(MonoBehaviour b, string method)
		{
			for (int i = 0; i < invokes.Count; i++)
				if (invokes[i].b == b && invokes[i].method == method)
					invokes[i] = (b, method, double.MaxValue, 0);
		}

		internal static object Send(MonoBehaviour b, string method, params object[] args) =>
			b.destroyed ? null : b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(b, args);
	}

	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool(Object o) => (object)o != null && !o.destroyed;

		/// <summary>
		/// The object is destroyed and leaves the scene list at once, unlike Unity, which destroys
		/// it at the end of the frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			obj.destroyed = true;
			if (obj is GameObject g)
			{
				g.components.ForEach(c => c.destroyed = true);
				Host.Objects.Remove(g);
			}
		}
	}

	public class ScriptableObject : Object
	{
		public static T CreateInstance<T>() where T : ScriptableObject, new() => new T();
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool active = true;
		public string tag;
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			Host.Objects.Add(this);
			transform = AddComponent<Transform>();
		}

		public bool activeSelf => active;

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this, name = name };
			components.Add(c);
			if (active && !Host.building)
				Wake();
			return c;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		// Calls the method on each behaviour of this object that has it.
		public void SendMessage(string methodName, object value = null)
		{
			foreach (var b in components.OfType<MonoBehaviour>().ToArray())
				Host.Send(b, methodName, value == null ? new object[0] : new[] { value });
		}

		public void SetActive(bool value)
		{
			active = value;
			if (value && !Host.building)
				Wake();
		}

		// Awake, once, for each behaviour of an object that has become active.
		internal void Wake()
		{
			foreach (var b in components.OfType<MonoBehaviour>().Where(b => !b.awoken).ToArray())
			{
				b.awoken = true;
				Host.Send(b, "Awake");
			}
		}

		public static GameObject Find(string name) => Host.Objects.Find(o => o.active && o.name == name);

		public static GameObject FindGameObjectWithTag(string tag) => Host.Objects.Find(o => o.active && o.tag == tag);
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void Invoke(string methodName, float time) => Host.Schedule(this, methodName, time, 0);

		public void InvokeRepeating(string methodName, float time, float repeatRate) => Host.Schedule(this, methodName, time, repeatRate);

		public void CancelInvoke(string methodName) => Host.Cancel(this, methodName);

		public static void print(object message) => Console.WriteLine(message);
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 eulerAngles => rotation.eulerAngles;
		public Vector3 forward => rotation * Vector3.forward;
		public Vector3 up => rotation * Vector3.up;

		public void Rotate(Vector3 eulers) => rotation = rotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);

		public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position);
	}

	public enum ForceMode { Force, Impulse }

	public class Rigidbody : Component
	{
		bool kinematic;
		/// <summary>
		/// The velocity cannot be set from outside here, unlike Unity, where it can be assigned.
		/// </summary>
		public Vector3 velocity { get; private set; }

		// A kinematic body takes no force and stands still.
		public bool isKinematic
		{
			get => kinematic;
			set
			{
				kinematic = value;
				if (value)
					velocity = default;
			}
		}

		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
		{
			if (!kinematic)
				velocity += force * (mode == ForceMode.Impulse ? 1 : Time.deltaTime);
		}

		/// <summary>
		/// The position is ignored, so no torque arises, unlike Unity.
		/// </summary>
		public void AddForceAtPosition(Vector3 force, Vector3 position, ForceMode mode) => AddForce(force, mode);
	}

	public class BoxCollider : Behaviour { }

	public class MeshRenderer : Behaviour { }

	public class Collision
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class RequireComponent : Attribute
	{
		public RequireComponent(Type requiredComponent) { }
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 down => new Vector3(0, -1, 0);
		public static Vector3 left => new Vector3(-1, 0, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);
		internal N.Vector3 n => new N.Vector3(x, y, z);
		internal static Vector3 From(N.Vector3 v) => new Vector3(v.X, v.Y, v.Z);
		public Vector3 normalized => n.Length() > 1e-5f ? From(N.Vector3.Normalize(n)) : default;

		public static float Angle(Vector3 from, Vector3 to)
		{
			float d = MathF.Sqrt(from.n.LengthSquared() * to.n.LengthSquared());
			return d < 1e-15f ? 0 : MathF.Acos(Math.Clamp(N.Vector3.Dot(from.n, to.n) / d, -1, 1)) * 180 / MathF.PI;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) => From(a.n + b.n);
		public static Vector3 operator -(Vector3 a, Vector3 b) => From(a.n - b.n);
		public static Vector3 operator -(Vector3 a) => From(-a.n);
		public static Vector3 operator *(Vector3 a, float d) => From(a.n * d);
		public static Vector3 operator *(float d, Vector3 a) => From(a.n * d);
		public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
	}

	public struct Quaternion
	{
		N.Quaternion q;
		const float Deg = MathF.PI / 180;

		public static Quaternion identity => new Quaternion { q = N.Quaternion.Identity };

		// Unity's order: z, then x, then y.
		public static Quaternion Euler(float x, float y, float z) => new Quaternion { q = N.Quaternion.CreateFromYawPitchRoll(y * Deg, x * Deg, z * Deg) };

		public static Quaternion LookRotation(Vector3 forward)
		{
			var f = forward.normalized;
			return Euler(-MathF.Asin(f.y) / Deg, MathF.Atan2(f.x, f.z) / Deg, 0);
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t) => new Quaternion { q = N.Quaternion.Slerp(a.q, b.q, Math.Clamp(t, 0, 1)) };

		public Vector3 eulerAngles
		{
			get
			{
				float x = MathF.Asin(Math.Clamp(2 * (q.W * q.X - q.Y * q.Z), -1, 1));
				float y = MathF.Atan2(2 * (q.W * q.Y + q.X * q.Z), 1 - 2 * (q.X * q.X + q.Y * q.Y));
				float z = MathF.Atan2(2 * (q.W * q.Z + q.X * q.Y), 1 - 2 * (q.X * q.X + q.Z * q.Z));
				return new Vector3(Mathf.Repeat(x / Deg, 360), Mathf.Repeat(y / Deg, 360), Mathf.Repeat(z / Deg, 360));
			}
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion { q = a.q * b.q };
		public static Vector3 operator *(Quaternion r, Vector3 v) => Vector3.From(N.Vector3.Transform(v.n, r.q));
	}

	public static class Mathf
	{
		public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);

		public static float LerpAngle(float a, float b, float t)
		{
			float delta = Repeat(b - a, 360);
			return Lerp(a, a + (delta > 180 ? delta - 360 : delta), t);
		}

		public static float PingPong(float t, float length) => length - Math.Abs(Repeat(t, length * 2) - length);

		internal static float Repeat(float t, float length) => t - MathF.Floor(t / length) * length;
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a = 1)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white => new Color(1, 1, 1);
		public static Color black => new Color(0, 0, 0);

		public static Color Lerp(Color a, Color b, float t) =>
			new Color(Mathf.Lerp(a.r, b.r, t), Mathf.Lerp(a.g, b.g, t), Mathf.Lerp(a.b, b.b, t), Mathf.Lerp(a.a, b.a, t));
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		public static int Range(int min, int max) => random.Next(min, max);
	}

	public static class Time
	{
		public static float time => (float)Host.clock;
		public static float deltaTime;
	}

	public enum KeyCode { Escape, LeftShift }

	// Keys by Unity's input names ("a", "space", "left shift", "escape"); mouse buttons as "mouse 0", "mouse 1".
	public static class Input
	{
		internal static readonly HashSet<string> held = new HashSet<string>(), down = new HashSet<string>(), up = new HashSet<string>();

		static string Name(KeyCode key) => Regex.Replace(key.ToString(), "(?<=.)(?=[A-Z])", " ").ToLower();

		public static bool GetKey(string name) => held.Contains(name);
		public static bool GetKey(KeyCode key) => GetKey(Name(key));
		public static bool GetKeyUp(string name) => up.Contains(name);
		public static bool GetKeyUp(KeyCode key) => GetKeyUp(Name(key));
		public static bool GetMouseButton(int button) => GetKey("mouse " + button);
		public static bool GetMouseButtonDown(int button) => down.Contains("mouse " + button);
		public static bool GetMouseButtonUp(int button) => GetKeyUp("mouse " + button);
	}

	// Kept in memory only.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue = 0) => prefs.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
		public static void SetInt(string key, int value) => prefs[key] = value;
		public static string GetString(string key) => prefs.TryGetValue(key, out var v) && v is string s ? s : "";
		public static void SetString(string key, string value) => prefs[key] = value;
		public static void Save() { }
		public static void DeleteAll() => prefs.Clear();
	}

	public static class Application
	{
		public static string loadedLevelName;

		// The scene loads at the start of the next frame.
		public static void LoadLevel(string name) => Host.pending = name;

		public static void Quit() => Host.quit = true;

		/// <summary>
		/// Only prints the address, unlike Unity, which opens it.
		/// </summary>
		public static void OpenURL(string url) => Console.WriteLine("Open URL: " + url);
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(int sceneBuildIndex) => Application.LoadLevel(Host.Scenes[sceneBuildIndex].name);
	}
}
