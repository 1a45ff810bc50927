// Stands in for the Unity player, the program that runs a Unity game: it keeps the scene's
// objects, builds scenes from the builders a host registers, steps frames in Unity's order
// (Awake, Start, FixedUpdate and physics, mouse messages, Update, coroutines and Invoke, OnGUI)
// and feeds the input a host gives it. Scripts' exceptions are logged and the frame goes on, as
// in Unity. This is the host's part of the engine stand-in; the game never calls it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class UnityPlayer
	{
		/// <summary>Where Debug.Log and print write; nothing by default.</summary>
		public static TextWriter Log = TextWriter.Null;
		/// <summary>Exceptions the scripts threw, as Unity's console would show them.</summary>
		public static readonly List<string> Errors = new List<string>();
		/// <summary>What GUI.Label showed in the last frame.</summary>
		public static IReadOnlyList<string> Labels { get { return GUI.labels; } }

		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<Tuple<MonoBehaviour, string, double, float>> invokes = new List<Tuple<MonoBehaviour, string, double, float>>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		internal static string pendingLevel;
		static int building, frame;
		static double fixedTime;
		static GameObject mouseTarget;

		/// <summary>Starts afresh: no objects, scenes, resources, preferences or input; time 0.</summary>
		public static void Reset(int width = 1280, int height = 800)
		{
			EndScene();
			scenes.Clear();
			Resources.registered.Clear();
			PlayerPrefs.ints.Clear();
			Physics.ignoredLayers.Clear();
			Errors.Clear();
			Screen.width = width;
			Screen.height = height;
			Time.now = fixedTime = 0;
			Time.timeScale = 1;
			Random.rng = new System.Random(0);
			Application.loadedLevelName = string.Empty;
			pendingLevel = null;
			Release();
			Input.up = false;
			Input.keys.Clear();
			Input.touches = new Touch[0];
		}

		/// <summary>Registers the builder that makes scene name's objects when it loads.</summary>
		public static void Scene(string name, Action build) { scenes[name] = build; }

		/// <summary>Registers an object for Resources.Load.</summary>
		public static void Resource(string name, Object asset) { Resources.registered[name] = asset; }

		/// <summary>Builds a prefab outside the scene and registers it for Resources.Load.</summary>
		public static GameObject Prefab(string name, Action<GameObject> build)
		{
			building++;
			int count = objects.Count;
			var root = new GameObject(name);
			build(root);
			objects.RemoveRange(count, objects.Count - count);
			building--;
			Resources.registered[name] = root;
			return root;
		}

		/// <summary>Ends the current scene and builds scene name at once.</summary>
		public static void Load(string name)
		{
			EndScene();
			Application.loadedLevelName = name;
			building++;
			try { Action build; if (scenes.TryGetValue(name, out build)) build(); }
			finally { building--; }
			Wake();
		}

		static void EndScene()
		{
			foreach (var g in objects)
			{
				g.destroyed = true;
				foreach (var c in g.components) c.destroyed = true;
			}
			objects.Clear();
			coroutines.Clear();
			invokes.Clear();
			Physics.touching.Clear();
			mouseTarget = null;
		}

		public static void Press(float x, float y)
		{
			Input.mousePosition = new Vector3(x, y, 0);
			Input.held = Input.down = true;
		}

		/// <summary>Moves the pointer without pressing.</summary>
		public static void Move(float x, float y) { Input.mousePosition = new Vector3(x, y, 0); }

		public static void Release()
		{
			Input.up = Input.held;
			Input.held = Input.down = false;
		}

		/// <summary>Presses for one frame and releases in the next.</summary>
		public static void Click(float x, float y)
		{
			Press(x, y);
			Step();
			Release();
		}

		/// <summary>Clicks the middle of the named object's GUITexture.</summary>
		public static void Click(string name)
		{
			Vector2 c = GameObject.Find(name).GetComponent<GUITexture>().GetScreenRect().center;
			Click(c.x, c.y);
		}

		public static void Key(KeyCode key, bool pressed)
		{
			if (pressed && Input.keys.Add(key)) Input.keysDown.Add(key);
			if (!pressed) Input.keys.Remove(key);
		}

		/// <summary>Fingers that begin touching now and stay until touched again.</summary>
		public static void Touch(params Vector2[] points)
		{
			Input.touches = points.Select(p => new Touch { position = p, phase = TouchPhase.Began }).ToArray();
		}

		/// <summary>Tells every script the application was paused or resumed.</summary>
		public static void Pause(bool paused)
		{
			foreach (var m in Behaviours()) Send(m, "OnApplicationPause", paused);
		}

		/// <summary>Steps frames of dt seconds for the given seconds of real time.</summary>
		public static void Run(float seconds, float dt = 0.02f)
		{
			for (int n = (int)Math.Round(seconds / dt); n > 0; n--) Step(dt);
		}

		/// <summary>One frame.</summary>
		public static void Step(float dt = 0.02f)
		{
			if (pendingLevel != null)
			{
				string next = pendingLevel;
				pendingLevel = null;
				Load(next);
			}
			frame++;
			Time.deltaTime = dt * Time.timeScale;
			Time.now += Time.deltaTime;
			foreach (var m in Behaviours().Where(m => !m.started).ToList())
			{
				if (!Runs(m)) continue;
				m.started = true;
				Send(m, "Start");
			}
			float frameDelta = Time.deltaTime;
			Time.deltaTime = 0.02f;
			for (; fixedTime + 0.02 <= Time.now + 1e-9; fixedTime += 0.02)
			{
				Each("FixedUpdate");
				Physics.Step(0.02f);
			}
			Time.deltaTime = frameDelta;
			if (Input.down)
			{
				mouseTarget = PickMouse();
				if (mouseTarget) mouseTarget.SendMessage("OnMouseDown");
			}
			if (Input.up && mouseTarget)
			{
				mouseTarget.SendMessage("OnMouseUp");
				mouseTarget = null;
			}
			Each("Update");
			foreach (var c in coroutines.ToList())
			{
				if (!c.owner || !c.owner.gameObject.activeInHierarchy) coroutines.Remove(c);
				else if (c.frame < frame && Time.now >= c.wakeAt - 1e-6) Resume(c);
			}
			foreach (var i in invokes.ToList())
			{
				if (!i.Item1) { invokes.Remove(i); continue; }
				if (Time.now < i.Item3 - 1e-6) continue;
				invokes.Remove(i);
				if (i.Item4 >= 0) invokes.Add(Tuple.Create(i.Item1, i.Item2, i.Item3 + i.Item4, i.Item4));
				Send(i.Item1, i.Item2);
			}
			GUI.labels.Clear();
			Each("OnGUI");
			Input.down = Input.up = false;
			Input.keysDown.Clear();
			Input.touches = Input.touches.Select(t => new Touch { position = t.position, phase = TouchPhase.Stationary }).ToArray();
		}

		/// <summary>The topmost GUITexture under the pointer, else the collider the main camera's ray hits.</summary>
		static GameObject PickMouse()
		{
			var gui = Live().Select(g => g.GetComponent<GUITexture>()).Where(t => t != null && t.HitTest(Input.mousePosition))
				.OrderByDescending(t => t.transform.position.z).FirstOrDefault();
			if (gui != null) return gui.gameObject;
			RaycastHit hit;
			var cam = Camera.main;
			return cam != null && Physics.Raycast(cam.ScreenPointToRay(Input.mousePosition), out hit) ? hit.collider.gameObject : null;
		}

		internal static void Add(GameObject g) { objects.Add(g); }
		internal static IEnumerable<GameObject> Live() { return objects.Where(g => !g.destroyed && g.activeInHierarchy); }
		static IEnumerable<MonoBehaviour> Behaviours() { return Live().SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(m => m.awoken); }
		static void Each(string message) { foreach (var m in Behaviours().Where(m => m.started).ToList()) if (Runs(m)) Send(m, message); }
		/// <summary>Checked at each call, since an earlier script may have switched this one off in the same frame.</summary>
		static bool Runs(MonoBehaviour m) { return m && m.enabled && m.gameObject.activeInHierarchy; }

		/// <summary>Sends Awake to scripts that have become active, unless a scene or prefab is being built.</summary>
		internal static void Wake()
		{
			if (building > 0) return;
			foreach (var m in Live().SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(m => !m.awoken).ToList())
			{
				m.awoken = true;
				Send(m, "Awake");
			}
		}

		internal static MethodInfo Method(Type type, string name, int args)
		{
			string key = type.FullName + "." + name + "/" + args;
			MethodInfo found;
			if (methods.TryGetValue(key, out found)) return found;
			for (var t = type; found == null && t != typeof(MonoBehaviour); t = t.BaseType)
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args);
			return methods[key] = found;
		}

		/// <summary>Calls a script's message by name if it has one; a returned routine runs as a coroutine.</summary>
		internal static void Send(MonoBehaviour target, string message, params object[] args)
		{
			var m = target ? Method(target.GetType(), message, args.Length) : null;
			if (m == null) return;
			try
			{
				var p = m.GetParameters();
				var a = args.Select((v, i) => v is IConvertible && p[i].ParameterType.IsPrimitive ? Convert.ChangeType(v is float f && p[i].ParameterType == typeof(int) ? Math.Round(f) : v, p[i].ParameterType) : v).ToArray();
				var routine = m.Invoke(target, a) as IEnumerator;
				if (routine != null) target.StartCoroutine(routine);
			}
			catch (TargetInvocationException e) { Error(e.InnerException); }
		}

		static void Error(Exception e)
		{
			Errors.Add(e.GetType().Name + ": " + e.Message);
			Console.Error.WriteLine(e);
		}

		internal static void AddInvoke(MonoBehaviour owner, string method, float time, float repeat)
		{
			invokes.Add(Tuple.Create(owner, method, Time.now + time, repeat));
		}

		internal static void Resume(Coroutine c)
		{
			coroutines.Remove(c);
			try { if (!c.routine.MoveNext()) return; }
			catch (Exception e) { Error(e); return; }
			var wait = c.routine.Current as WaitForSeconds;
			c.wakeAt = Time.now + (wait == null ? 0 : wait.seconds);
			c.frame = frame;
			coroutines.Add(c);
		}
	}
}
