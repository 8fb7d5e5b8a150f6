// Stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform): only the members that the game's scripts call, run by Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		[NonSerialized] internal bool destroyed;
		string objectName;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		public static implicit operator bool(Object o)
		{
			return (object)o != null && !o.destroyed;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Engine.Instantiate(original, position, rotation);
		}

		public static void Destroy(Object obj)
		{
			Destroy(obj, 0);
		}

		public static void Destroy(Object obj, float t)
		{
			Engine.Destroy(obj, t);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			var go = target as GameObject ?? ((Component)target).gameObject;
			go.kept = true;
		}
	}

	public sealed class GameObject : Object
	{
		[NonSerialized] internal readonly List<Component> components = new List<Component>();
		[NonSerialized] internal bool activeSelf = true;
		[NonSerialized] internal bool kept;

		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			transform = (Transform)Attach(new Transform());
			Engine.Scene.Add(this);
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public bool active
		{
			get { return activeInHierarchy; }
			set
			{
				activeSelf = value;
				if (value)
					Engine.Wake(this);
			}
		}

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }

		internal Component Attach(Component c)
		{
			c.owner = this;
			components.Add(c);
			return c;
		}

		public Component AddComponent(Type componentType)
		{
			var c = Attach((Component)Activator.CreateInstance(componentType));
			Engine.Wake(this);
			return c;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(string className)
		{
			return AddComponent(Engine.ScriptType(className));
		}

		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public T[] GetComponentsInChildren<T>() where T : Component
		{
			var found = new List<T>();
			Collect(this, found);
			return found.ToArray();
		}

		static void Collect<T>(GameObject go, List<T> found) where T : Component
		{
			if (!go.activeInHierarchy)
				return;
			foreach (var c in go.components)
				if (c is T t)
					found.Add(t);
			foreach (var child in go.transform.children)
				Collect(child.gameObject, found);
		}

		public void SendMessage(string methodName, object value = null)
		{
			foreach (var c in components.ToArray())
				if (c is MonoBehaviour b)
					Engine.Call(b, methodName, value);
		}

		/// <summary>
		/// Matches the whole name literally, whereas Unity reads a name containing '/' as a
		/// hierarchy path.
		/// </summary>
		public static GameObject Find(string name)
		{
			return Engine.Scene.Find(go => go.name == name && go.activeInHierarchy);
		}

		/// <summary>
		/// An unknown tag gives null here, whereas Unity throws when the tag is not defined.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.Scene.Find(go => go.tag == tag && go.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		[NonSerialized] internal GameObject owner;

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }

		public override string name
		{
			get { return owner.name; }
			set { owner.name = value; }
		}

		public string tag
		{
			get { return owner.tag; }
			set { owner.tag = value; }
		}

		public AudioSource audio { get { return owner.audio; } }
		public GUIText guiText { get { return owner.guiText; } }

		public Component GetComponent(Type type)
		{
			return owner.GetComponent(type);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		[NonSerialized] internal bool awoken;
		[NonSerialized] internal bool started;

		/// <summary>
		/// Returns nothing, unlike Unity, whose StartCoroutine returns a Coroutine.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.StartCoroutine(this, routine);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.InvokeRepeating(this, methodName, time, repeatRate);
		}
	}

	/// <summary>
	/// Keeps no scale, so position, TransformPoint and InverseTransformPoint apply only translation
	/// and rotation, where Unity also applies scale.
	/// </summary>
	public sealed class Transform : Component
	{
		Vector3 localPos;
		Quaternion localRot = Quaternion.identity;
		[NonSerialized] internal Transform parentTransform;
		[NonSerialized] internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition
		{
			get { return localPos; }
			set { localPos = value; }
		}

		public Vector3 position
		{
			get { return parentTransform == null ? localPos : parentTransform.TransformPoint(localPos); }
			set { localPos = parentTransform == null ? value : parentTransform.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return parentTransform == null ? localRot : parentTransform.rotation * localRot; }
			set { localRot = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		public Vector3 localEulerAngles
		{
			get { return localRot.eulerAngles; }
			set { localRot = Quaternion.Euler(value); }
		}

		public Vector3 up
		{
			get { return rotation * Vector3.up; }
		}

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				var p = position;
				var r = rotation;
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Vector3 TransformPoint(Vector3 point)
		{
			return position + rotation * point;
		}

		public Vector3 InverseTransformPoint(Vector3 point)
		{
			return Quaternion.Inverse(rotation) * (point - position);
		}

		public void LookAt(Transform target)
		{
			var d = target.position - position;
			if (d.magnitude == 0)
				return;
			float flat = (float)Math.Sqrt(d.x * d.x + d.z * d.z);
			rotation = Quaternion.Euler(-(float)Math.Atan2(d.y, flat) * Mathf.Rad2Deg, (float)Math.Atan2(d.x, d.z) * Mathf.Rad2Deg, 0);
		}

		public void Translate(float x, float y, float z)
		{
			position = position + rotation * new Vector3(x, y, z);
		}
	}
}
