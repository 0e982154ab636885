// Stand-in for the Unity engine (not Unity's code): the frame loop and scene loading that the host program drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Runs frames as the engine would: pending Awake/Start, Update, due Invokes and coroutines,
	/// trigger exits, OnGUI, destroys, then a pending scene load. Touches, keys and typed text are
	/// given to the next frame by the host program or a test.
	/// </summary>
	public static class Engine
	{
		public const float FrameSeconds = 1f / 60f;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<string> log = new List<string>();
		internal static string pendingLoad;
		internal static bool quit;
		static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		static readonly List<Timer> timers = new List<Timer>();
		static readonly Dictionary<Collider, HashSet<Collider>> inside = new Dictionary<Collider, HashSet<Collider>>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static bool building;

		class Timer
		{
			public MonoBehaviour owner;
			public float due;
			public Action action;
		}

		/// <summary>Lines written by Debug.Log and by scripts that threw, oldest first.</summary>
		public static IReadOnlyList<string> Log { get { return log; } }
		public static readonly List<string> Errors = new List<string>();
		public static bool QuitRequested { get { return quit; } }
		public static IEnumerable<GameObject> Objects { get { return objects.Where(o => !o.destroyed && o.activeInHierarchy); } }

		/// <summary>Registers a scene; the order of registration is the build order (loadedLevel).</summary>
		public static void AddScene(string name, Action build)
		{
			scenes.RemoveAll(s => s.Key == name);
			scenes.Add(new KeyValuePair<string, Action>(name, build));
		}

		internal static string SceneName(int index) { return scenes[index].Key; }

		/// <summary>Removes every object that was not kept with DontDestroyOnLoad, then builds the scene.</summary>
		public static void LoadScene(string name)
		{
			int index = scenes.FindIndex(s => s.Key == name);
			if (index < 0) throw new ArgumentException("no scene " + name);
			foreach (GameObject go in objects.ToList())
				if (go.transform.parent == null && !go.keepOnLoad) MarkDestroyed(go);
			RemoveDestroyed();
			inside.Clear();
			Application.loadedLevel = index;
			building = true;
			try { scenes[index].Value(); }
			finally { building = false; }
			foreach (GameObject go in objects.ToList()) AwakeTree(go);
		}

		/// <summary>Gives this touch to the next frame only.</summary>
		public static void Touch(Vector2 position, TouchPhase phase)
		{
			Input.touch = new Touch { position = position, phase = phase };
		}

		/// <summary>Gives this key press to the next frame only.</summary>
		public static void Key(KeyCode key) { Input.key = key; }

		/// <summary>Types into the open keyboard for one frame, then closes it. False when none is open.</summary>
		public static bool Type(string text)
		{
			if (TouchScreenKeyboard.current == null || !TouchScreenKeyboard.visible) return false;
			TouchScreenKeyboard.current.text = text;
			Step();
			TouchScreenKeyboard.visible = false;
			Step();
			return true;
		}

		public static void Run(float seconds)
		{
			for (float t = 0f; t < seconds; t += FrameSeconds) Step();
		}

		public static void Step()
		{
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour s in Scripts().ToList())
				if (!s.started && Live(s)) { s.started = true; Call(s, "Start"); }
			foreach (MonoBehaviour s in Scripts().ToList())
				if (s.started && Live(s)) Call(s, "Update");
			foreach (Timer t in timers.ToList())
				if (Time.time >= t.due && timers.Remove(t) && !t.owner.gameObject.destroyed) Guard(t.action);
			CheckTriggers();
			foreach (MonoBehaviour s in Scripts().ToList())
				if (s.started && Live(s)) Call(s, "OnGUI");
			RemoveDestroyed();
			Input.touch = null;
			Input.key = KeyCode.None;
			if (pendingLoad != null)
			{
				string name = pendingLoad;
				pendingLoad = null;
				LoadScene(name);
			}
		}

		static bool Live(MonoBehaviour s) { return !s.gameObject.destroyed && s.gameObject.activeInHierarchy && s.enabled; }

		static IEnumerable<MonoBehaviour> Scripts()
		{
			return objects.SelectMany(o => o.Components).OfType<MonoBehaviour>();
		}

		internal static void AwakeTree(GameObject go)
		{
			if (building || !go.activeInHierarchy) return;
			foreach (MonoBehaviour s in go.Components.OfType<MonoBehaviour>().ToList())
				if (!s.awoken) { s.awoken = true; Call(s, "Awake"); }
			foreach (Transform child in go.transform.Children.ToList()) AwakeTree(child.gameObject);
		}

		internal static void Schedule(MonoBehaviour owner, float due, Action action)
		{
			timers.Add(new Timer { owner = owner, due = due, action = action });
		}

		/// <summary>Steps the routine now and again after each WaitForSeconds (or next frame) it yields.</summary>
		internal static void RunCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			if (!routine.MoveNext()) return;
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			float due = Time.time + (wait == null ? FrameSeconds * Time.timeScale : wait.seconds);
			Schedule(owner, due, () => RunCoroutine(owner, routine));
		}

		static void Call(object target, string method, params object[] args)
		{
			string key = target.GetType().FullName + "." + method;
			MethodInfo m;
			if (!methods.TryGetValue(key, out m))
				methods[key] = m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null) Guard(() => m.Invoke(target, args));
		}

		/// <summary>As in the engine, a script that throws is logged and the frame goes on.</summary>
		static void Guard(Action action)
		{
			try { action(); }
			catch (TargetInvocationException e)
			{
				Errors.Add(e.InnerException.ToString());
				log.Add("error: " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
		}

		/// <summary>Calls OnTriggerExit on a trigger's scripts for each collider whose position left its box.</summary>
		static void CheckTriggers()
		{
			List<Collider> colliders = objects.Where(o => !o.destroyed && o.activeInHierarchy)
				.Select(o => o.GetComponent<Collider>()).Where(c => c != null).ToList();
			HashSet<Collider> live = new HashSet<Collider>(colliders);
			foreach (Collider t in colliders.Where(c => c.isTrigger))
			{
				HashSet<Collider> set;
				if (!inside.TryGetValue(t, out set)) inside[t] = set = new HashSet<Collider>();
				set.RemoveWhere(c => !live.Contains(c));
				foreach (Collider other in colliders.Where(c => !c.isTrigger))
				{
					if (t.Contains(other.transform.position)) set.Add(other);
					else if (set.Remove(other))
						foreach (MonoBehaviour s in t.gameObject.Components.OfType<MonoBehaviour>().ToList())
							Call(s, "OnTriggerExit", other);
				}
			}
		}

		internal static void MarkDestroyed(GameObject go)
		{
			go.destroyed = true;
			foreach (Transform child in go.transform.Children) MarkDestroyed(child.gameObject);
		}

		static void RemoveDestroyed()
		{
			foreach (GameObject go in objects.Where(o => o.destroyed).ToList())
			{
				objects.Remove(go);
				if (go.transform.parent != null && !go.transform.parent.gameObject.destroyed) go.transform.parent = null;
			}
			timers.RemoveAll(t => t.owner.gameObject.destroyed);
		}
	}
}
