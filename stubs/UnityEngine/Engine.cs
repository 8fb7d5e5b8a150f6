// Stand-in for the Unity player loop: the scene's objects, level loading, frames of 1/60 s, the
// messages sent by name (Awake, Start, Update, LateUpdate and what the host sends), coroutines,
// InvokeRepeating, delayed Destroy and Instantiate. It draws nothing and simulates no physics.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>
		/// Every Frame advances time by this fixed step times timeScale, where Unity's deltaTime
		/// follows the real time between frames.
		/// </summary>
		public const float FrameTime = 1f / 60f;
		const double Epsilon = 1e-6;

		public static readonly List<GameObject> Scene = new List<GameObject>();
		public static Action<string> Log = delegate { };

		static readonly List<KeyValuePair<string, Action>> levels = new List<KeyValuePair<string, Action>>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<Routine> repeats = new List<Routine>();
		static readonly List<KeyValuePair<Object, double>> doomed = new List<KeyValuePair<Object, double>>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		internal static object pendingLevel;
		internal static bool quitCalled;
		static bool building;
		static int frame;
		static double now;

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public string method;
			public float rate;
			public double at;
			public int frame;
		}

		public static void Reset()
		{
			foreach (var go in Scene.ToArray())
				Kill(go);
			levels.Clear();
			routines.Clear();
			repeats.Clear();
			doomed.Clear();
			PlayerPrefs.values.Clear();
			Input.axes.Clear();
			Input.keys.Clear();
			Input.touches = new Touch[0];
			Input.acceleration = Vector3.zero;
			Time.timeScale = 1;
			pendingLevel = null;
			quitCalled = false;
			now = 0;
		}

		public static void AddLevel(string name, Action build)
		{
			levels.Add(new KeyValuePair<string, Action>(name, build));
		}

		public static void LoadLevel(object level)
		{
			int index = level is int ? (int)level : levels.FindIndex(l => l.Key == (string)level);
			foreach (var go in Scene.ToArray())
				if (!Root(go).kept)
					Kill(go);
			Application.loadedLevelName = levels[index].Key;
			building = true;
			try
			{
				levels[index].Value();
			}
			finally
			{
				building = false;
			}
			foreach (var go in Scene.ToArray())
				if (go.transform.parent == null)
					Wake(go);
			Log("level " + levels[index].Key);
		}

		public static void Prefab(GameObject go)
		{
			Scene.Remove(go);
			foreach (var child in go.transform.children)
				Prefab(child.gameObject);
		}

		public static void Frame()
		{
			frame++;
			Time.deltaTime = FrameTime * Time.timeScale;
			now += Time.deltaTime;
			var pending = true;
			while (pending)
			{
				pending = false;
				foreach (var b in Behaviours())
					if (!b.started && Runs(b))
					{
						b.started = pending = true;
						Call(b, "Start", null);
					}
			}
			foreach (var go in Scene.ToArray())
			{
				var body = go.rigidbody;
				// Bodies only drift by their velocity here, with no gravity, drag or collisions,
				// unlike Unity's physics.
				if (body != null && !body.isKinematic && go.activeInHierarchy)
					go.transform.position = go.transform.position + body.velocity * Time.deltaTime;
			}
			Each("Update");
			foreach (var r in routines.ToArray())
				if (r.owner.destroyed)
					routines.Remove(r);
				else if (r.frame != frame && r.at <= now + Epsilon && !Step(r))
					routines.Remove(r);
			foreach (var r in repeats.ToArray())
				if (r.owner.destroyed)
					repeats.Remove(r);
				else if (r.at <= now + Epsilon)
				{
					r.at += r.rate;
					Call(r.owner, r.method, null);
				}
			Each("LateUpdate");
			foreach (var d in doomed.ToArray())
				if (d.Value <= now + Epsilon)
				{
					doomed.Remove(d);
					Kill(d.Key);
				}
			if (pendingLevel != null)
			{
				var level = pendingLevel;
				pendingLevel = null;
				LoadLevel(level);
			}
		}

		static List<MonoBehaviour> Behaviours()
		{
			return Scene.Where(go => go.activeInHierarchy).SelectMany(go => go.components.OfType<MonoBehaviour>()).ToList();
		}

		static bool Runs(MonoBehaviour b)
		{
			return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;
		}

		static void Each(string message)
		{
			foreach (var b in Behaviours())
				if (b.started && Runs(b))
					Call(b, message, null);
		}

		internal static void Wake(GameObject go)
		{
			if (building || !go.activeInHierarchy)
				return;
			foreach (var b in go.components.OfType<MonoBehaviour>().ToArray())
				if (!b.awoken)
				{
					b.awoken = true;
					Call(b, "Awake", null);
				}
			foreach (var child in go.transform.children.ToArray())
				Wake(child.gameObject);
		}

		internal static void Call(MonoBehaviour b, string name, object arg)
		{
			var m = Method(b.GetType(), name, arg != null);
			if (m == null)
				return;
			object result;
			try
			{
				result = m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { arg });
			}
			catch (TargetInvocationException e)
			{
				Report(e.InnerException, b, name);
				return;
			}
			var steps = result as IEnumerator;
			if (steps != null)
				StartCoroutine(b, steps);
		}

		static MethodInfo Method(Type type, string name, bool withArg)
		{
			var key = type.FullName + "." + name + withArg;
			MethodInfo found;
			if (!methods.TryGetValue(key, out found))
			{
				for (var t = type; found == null && t != null; t = t.BaseType)
					foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						int count = m.GetParameters().Length;
						if (m.Name == name && (count == 0 || withArg && count == 1) && (found == null || count == 1))
							found = m;
					}
				methods[key] = found;
			}
			return found;
		}

		static void Report(Exception e, MonoBehaviour b, string name)
		{
			Log("error " + e.GetType().Name + " in " + b.GetType().Name + "." + name + ": " + e.Message);
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps)
		{
			var r = new Routine { owner = owner, steps = steps, method = "coroutine" };
			if (Step(r))
				routines.Add(r);
		}

		static bool Step(Routine r)
		{
			try
			{
				if (!r.steps.MoveNext())
					return false;
			}
			catch (Exception e)
			{
				Report(e, r.owner, r.method);
				return false;
			}
			var wait = r.steps.Current as WaitForSeconds;
			r.frame = frame;
			r.at = wait == null ? 0 : now + wait.seconds;
			return true;
		}

		internal static void InvokeRepeating(MonoBehaviour owner, string method, float time, float rate)
		{
			repeats.Add(new Routine { owner = owner, method = method, at = now + time, rate = rate });
		}

		internal static void Destroy(Object obj, float delay)
		{
			if (obj)
				doomed.Add(new KeyValuePair<Object, double>(obj, now + delay));
		}

		static void Kill(Object obj)
		{
			if (obj.destroyed)
				return;
			var go = obj as GameObject;
			if (go == null)
			{
				var c = (Component)obj;
				// Destroying a Transform alone is silently ignored here, while Unity refuses it
				// with an error.
				if (!(c is Transform))
				{
					c.destroyed = true;
					c.gameObject.components.Remove(c);
				}
				return;
			}
			foreach (var child in go.transform.children.ToArray())
				Kill(child.gameObject);
			go.destroyed = true;
			foreach (var c in go.components)
				c.destroyed = true;
			if (go.transform.parent != null)
				go.transform.parent.children.Remove(go.transform);
			Scene.Remove(go);
		}

		static GameObject Root(GameObject go)
		{
			return go.transform.parent == null ? go : Root(go.transform.parent.gameObject);
		}

		internal static Type ScriptType(string name)
		{
			return typeof(Engine).Assembly.GetTypes().First(t => t.Name == name && typeof(Component).IsAssignableFrom(t));
		}

		internal static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<Object, Object>();
			var copy = Copy(source, map);
			foreach (var pair in map)
				if (pair.Key is Component)
					Fill((Component)pair.Key, (Component)pair.Value, map);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Wake(copy);
			return map[original];
		}

		static GameObject Copy(GameObject source, Dictionary<Object, Object> map)
		{
			var go = new GameObject(source.name) { tag = source.tag, activeSelf = source.activeSelf };
			map[source] = go;
			map[source.transform] = go.transform;
			foreach (var c in source.components)
				if (!(c is Transform))
					map[c] = go.Attach((Component)Activator.CreateInstance(c.GetType()));
			foreach (var child in source.transform.children)
			{
				var t = Copy(child.gameObject, map).transform;
				t.parentTransform = go.transform;
				go.transform.children.Add(t);
			}
			return go;
		}

		static void Fill(Component from, Component to, Dictionary<Object, Object> map)
		{
			for (var t = from.GetType(); t != typeof(Component); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsDefined(typeof(NonSerializedAttribute), false) && (f.IsPublic || t.Namespace == "UnityEngine"))
						f.SetValue(to, Remap(f.GetValue(from), map));
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			var obj = value as Object;
			Object copy;
			if (obj != null)
				return map.TryGetValue(obj, out copy) ? copy : obj;
			var array = value as Array;
			if (array == null)
				return value;
			array = (Array)array.Clone();
			for (int i = 0; i < array.Length; i++)
				array.SetValue(Remap(array.GetValue(i), map), i);
			return array;
		}
	}
}
