// Stand-in for the Unity engine's object model: Object, GameObject, Component, Behaviour,
// MonoBehaviour and Transform, with only the members the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }

		/// <summary>A destroyed object reads as null, as in Unity.</summary>
		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		public static bool operator ==(Object a, Object b)
		{
			bool an = !a, bn = !b;
			return an || bn ? an && bn : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		/// <summary>
		/// Gives only the name, unlike Unity, which appends the object's type in brackets.
		/// </summary>
		public override string ToString() { return name; }

		/// <summary>Copies a game object with its children and components; references inside the copy point into the copy.</summary>
		public static Object Instantiate(Object original)
		{
			var src = original as GameObject;
			// Anything but a game object comes back as the same instance here; Unity copies it,
			// and for a component copies its whole game object and returns the matching component
			// on the copy.
			if (src == null) return original;
			var map = new Dictionary<Object, Object>();
			var copy = Copy(src, null, map);
			copy.name = src.name + "(Clone)";
			foreach (var c in map.Values.OfType<Component>())
				for (var t = c.GetType(); t != null; t = t.BaseType)
					foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						object v = f.GetValue(c);
						if (v is Object o && map.TryGetValue(o, out var n)) f.SetValue(c, n);
						else if (v is Object[] arr && f.FieldType.GetElementType().IsSubclassOf(typeof(Object)))
						{
							var a = (Object[])arr.Clone();
							for (int i = 0; i < a.Length; i++) if (a[i] is Object e && map.TryGetValue(e, out var m)) a[i] = m;
							f.SetValue(c, a);
						}
					}
			UnityPlayer.Wake();
			return copy;
		}

		static GameObject Copy(GameObject src, Transform parent, Dictionary<Object, Object> map)
		{
			var go = new GameObject(src.name) { tag = src.tag, layer = src.layer, isStatic = src.isStatic, active = src.active };
			map[src] = go;
			map[src.transform] = go.transform;
			go.transform.parent = parent;
			go.transform.localPosition = src.transform.localPosition;
			go.transform.localRotation = src.transform.localRotation;
			go.transform.localScale = src.transform.localScale;
			foreach (var c in src.components.Where(c => !(c is Transform)))
			{
				var n = (Component)c.MemberwiseClone();
				n.gameObject = go;
				if (n is MonoBehaviour mb) mb.awoken = mb.started = false;
				go.components.Add(n);
				map[c] = n;
			}
			foreach (var child in src.transform.children.ToList()) Copy(child.gameObject, go.transform, map);
			return go;
		}

		public static void Destroy(Object obj)
		{
			var c = obj as Component;
			if (c != null) c.gameObject.components.Remove(c);
			// Takes effect at once and flags only this object, so a destroyed game object's
			// components still read as non-null; Unity destroys after the current frame's updates
			// and also destroys the object's components and children.
			obj.destroyed = true;
		}

		public static Object FindObjectOfType(Type type)
		{
			return UnityPlayer.Live().SelectMany(g => g.components).FirstOrDefault(c => type.IsInstanceOfType(c) && (!(c is Behaviour b) || b.enabled));
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		public bool isStatic;
		internal bool active = true;
		internal readonly List<Component> components = new List<Component>();
		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			UnityPlayer.Add(this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			active = value;
			if (value) UnityPlayer.Wake();
		}

		public T GetComponent<T>() where T : class { return components.OfType<T>().FirstOrDefault(); }
		internal IEnumerable<T> GetComponentsInChildren<T>()
		{
			return components.OfType<T>().Concat(transform.children.SelectMany(c => c.gameObject.GetComponentsInChildren<T>()));
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			UnityPlayer.Wake();
			return c;
		}

		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		/// <summary>Only objects that are active in the hierarchy are found, as in Unity.</summary>
		public static GameObject Find(string name) { return UnityPlayer.Live().FirstOrDefault(g => g.name == name); }
		public static GameObject FindGameObjectWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }
		/// <summary>
		/// An unknown tag gives an empty array here, unlike Unity, which throws when the tag is not
		/// defined.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag) { return UnityPlayer.Live().Where(g => g.tag == tag).ToArray(); }

		/// <summary>Calls the method on every script of this object that has it; an inactive object gets nothing.</summary>
		public void SendMessage(string methodName) { Tell(methodName); }
		public void SendMessage(string methodName, object value) { Tell(methodName, value); }
		void Tell(string methodName, params object[] args)
		{
			if (activeInHierarchy) foreach (var m in components.OfType<MonoBehaviour>().ToList()) UnityPlayer.Send(m, methodName, args);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
		public T[] GetComponents<T>() where T : class { return gameObject.components.OfType<T>().ToArray(); }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public AudioSource audio { get { return gameObject.audio; } }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public static void print(object message) { Debug.Log(message); }

		public void Invoke(string methodName, float time) { UnityPlayer.AddInvoke(this, methodName, time, -1); }
		public void InvokeRepeating(string methodName, float time, float repeatRate) { UnityPlayer.AddInvoke(this, methodName, time, repeatRate); }

		/// <summary>Runs the routine at once up to its first yield, as Unity does.</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var c = new Coroutine { owner = this, routine = routine };
			UnityPlayer.Resume(c);
			return c;
		}

		public Coroutine StartCoroutine(string methodName)
		{
			return StartCoroutine((IEnumerator)UnityPlayer.Method(GetType(), methodName, 0).Invoke(this, null));
		}
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal double wakeAt;
		internal int frame;
	}

	public class YieldInstruction { }

	public class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Transform : Component
	{
		Vector3 lp, ls = Vector3.one;
		Quaternion lr = Quaternion.identity;
		Transform par;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get { return lp; } set { lp = value; } }
		public Quaternion localRotation { get { return lr; } set { lr = value; } }
		public Vector3 localScale { get { return ls; } set { ls = value; } }
		Vector3 lossyScale { get { return par == null ? ls : Vector3.Scale(par.lossyScale, ls); } }

		/// <summary>Setting the parent keeps the world position and rotation, as in Unity.</summary>
		public Transform parent
		{
			get { return par; }
			// Only world position and rotation are restored; local scale stays as it was, unlike
			// Unity, which also adjusts local scale to keep the world scale.
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				if (par != null) par.children.Remove(this);
				par = value;
				if (par != null) par.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Vector3 position
		{
			get { return par == null ? lp : par.position + par.rotation * Vector3.Scale(par.lossyScale, lp); }
			set
			{
				if (par == null) { lp = value; return; }
				Vector3 s = par.lossyScale, v = Quaternion.Inverse(par.rotation) * (value - par.position);
				lp = new Vector3(v.x / s.x, v.y / s.y, v.z / s.z);
			}
		}

		public Quaternion rotation
		{
			get { return par == null ? lr : par.rotation * lr; }
			set { lr = par == null ? value : Quaternion.Inverse(par.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return lr.eulerAngles; } set { lr = Quaternion.Euler(value); } }

		/// <summary>Turns the object about its own axes.</summary>
		public void Rotate(Vector3 eulers) { lr = lr * Quaternion.Euler(eulers); }
		public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }
	}
}
