// Plain stand-in for the Unity engine's runtime: the frame loop, scenes, Invoke and coroutines, Time,
// Application, Debug, Screen, PlayerPrefs and Input. The start program registers the scenes and drives the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		class Invocation { public MonoBehaviour owner; public string method; public float at; }
		class Destruction { public Object target; public float at; }

		static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Invocation> invocations = new List<Invocation>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<Destruction> destructions = new List<Destruction>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static bool building;
		static int pendingScene = -1;
		static float fixedTimeLeft;

		public static int activeScene = -1;
		public static string dataPath = "data";
		public static bool quitRequested;
		public static readonly List<string> Events = new List<string>();
		public static event Action<string> Reported;

		public static void Report(string line)
		{
			Events.Add(line);
			Reported?.Invoke(line);
		}

		public static void RegisterScene(int buildIndex, Action build) => builders[buildIndex] = build;

		// Starts afresh: every object gone, time at zero, progress read from the data folder.
		public static void Reset(string data)
		{
			foreach (GameObject g in objects.ToList()) Remove(g);
			objects.Clear();
			invocations.Clear();
			coroutines.Clear();
			destructions.Clear();
			Events.Clear();
			pendingScene = activeScene = -1;
			quitRequested = false;
			fixedTimeLeft = 0f;
			Time.time = 0f;
			Time.timeScale = 1f;
			Time.frameCount = 0;
			Input.Reset();
			Debug.unityLogger.logEnabled = true;
			AudioListener.pause = false;
			Physics.Reset();
			Advertisements.Advertisement.Reset();
			GoogleMobileAds.Api.RewardBasedVideoAd.Reset();
			Purchasing.UnityPurchasing.Reset();
			dataPath = Path.GetFullPath(data);
			Directory.CreateDirectory(Application.persistentDataPath);
			Directory.CreateDirectory(Path.Combine(dataPath, "DCIM"));
			PlayerPrefs.Load();
		}

		public static void LoadScene(int buildIndex) => pendingScene = buildIndex;

		// Marks a built object and its children as an asset (a prefab): outside every scene, kept across loads.
		public static GameObject MakeAsset(GameObject root)
		{
			foreach (GameObject g in root.Hierarchy())
			{
				g.asset = true;
				objects.Remove(g);
			}
			return root;
		}

		public static IEnumerable<GameObject> SceneObjects => objects.Where(g => !g.destroyed).ToList();
		internal static IEnumerable<GameObject> ActiveObjects() => SceneObjects.Where(g => g.activeInHierarchy);

		internal static void Add(GameObject root)
		{
			foreach (GameObject g in root.Hierarchy()) if (!objects.Contains(g)) objects.Add(g);
			if (!building && root.activeInHierarchy) Wake(root);
		}

		static void Wake(GameObject g)
		{
			if (!g.activeSelf || g.destroyed) return;
			foreach (MonoBehaviour mb in g.GetComponents<MonoBehaviour>()) Woken(mb);
			foreach (Transform child in g.transform) Wake(child.gameObject);
		}

		internal static void Woken(Component c)
		{
			if (!(c is MonoBehaviour mb) || building) return;
			if (!mb.awoken)
			{
				mb.awoken = true;
				Call(mb, "Awake");
			}
			if (mb.enabled && !mb.destroyed && mb.gameObject.activeInHierarchy) Call(mb, "OnEnable");
		}

		internal static void ActiveChanged(GameObject g, bool nowActive)
		{
			if (building) return;
			if (nowActive)
			{
				Wake(g);
				return;
			}
			foreach (GameObject d in g.Hierarchy().Where(d => d.activeSelf))
			{
				foreach (MonoBehaviour mb in d.GetComponents<MonoBehaviour>())
				{
					coroutines.RemoveAll(c => c.owner == mb);
					if (mb.awoken && mb.enabled) Call(mb, "OnDisable");
				}
			}
		}

		static MethodInfo Method(Type type, string name)
		{
			if (methods.TryGetValue((type, name), out MethodInfo found)) return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
			return methods[(type, name)] = found;
		}

		static void Run(MonoBehaviour mb, MethodInfo m, object arg)
		{
			try
			{
				ParameterInfo[] ps = m.GetParameters();
				object[] args = ps.Length == 0 ? null : new[] { arg ?? (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null) };
				if (ps.Length == 1 && arg != null && !ps[0].ParameterType.IsInstanceOfType(arg)) args[0] = Convert.ChangeType(arg, ps[0].ParameterType);
				m.Invoke(mb, args);
			}
			catch (Exception e)
			{
				Exception inner = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
				Report("exception " + inner.GetType().Name + ": " + inner.Message + " in " + mb.GetType().Name + "." + m.Name + Environment.NewLine + inner.StackTrace);
			}
		}

		internal static void Call(MonoBehaviour mb, string name, object arg = null)
		{
			MethodInfo m = Method(mb.GetType(), name);
			if (m != null) Run(mb, m, arg);
		}

		// Sends a message by name to the enabled behaviours of an active object.
		public static void Send(GameObject go, string method, object arg, bool requireReceiver = false)
		{
			if (go == null || !go.activeInHierarchy) return;
			bool received = false;
			foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>())
			{
				MethodInfo m = Method(mb.GetType(), method);
				if (m == null || !mb.enabled || mb.destroyed) continue;
				received = true;
				Run(mb, m, arg);
			}
			if (requireReceiver && !received) Debug.LogError("SendMessage " + method + " has no receiver!");
		}

		// Sends a message to every enabled behaviour of the loaded scene, as the engine does for application events.
		public static void SendAll(string method, object arg = null)
		{
			foreach (MonoBehaviour mb in Behaviours()) Call(mb, method, arg);
		}

		static List<MonoBehaviour> Behaviours() => ActiveObjects().SelectMany(g => g.GetComponents<MonoBehaviour>()).Where(mb => mb.awoken && mb.enabled).ToList();

		static void Phase(string name)
		{
			foreach (MonoBehaviour mb in Behaviours())
				if (!mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy) Call(mb, name);
		}

		public static void Frame(float dt = 1f / 60f)
		{
			float scaled = dt * Time.timeScale;
			Time.time += scaled;
			Time.frameCount++;
			for (int pass = 0; pass < 10; pass++)
			{
				List<MonoBehaviour> fresh = Behaviours().Where(mb => !mb.started).ToList();
				if (fresh.Count == 0) break;
				foreach (MonoBehaviour mb in fresh)
				{
					if (mb.started || mb.destroyed || !mb.enabled || !mb.gameObject.activeInHierarchy) continue;
					mb.started = true;
					Call(mb, "Start");
				}
			}
			fixedTimeLeft += scaled;
			while (fixedTimeLeft >= Time.fixedDeltaTime - 1E-06f)
			{
				fixedTimeLeft -= Time.fixedDeltaTime;
				Time.deltaTime = Time.fixedDeltaTime;
				Phase("FixedUpdate");
				Physics.Step();
			}
			// smoothDeltaTime just equals deltaTime here; Unity smooths it over recent frames.
			Time.deltaTime = Time.smoothDeltaTime = scaled;
			Phase("Update");
			RunInvocations();
			RunCoroutines();
			Phase("LateUpdate");
			Input.EndFrame();
			EndOfFrame();
		}

		internal static void Invoke(MonoBehaviour mb, string method, float delay) => invocations.Add(new Invocation { owner = mb, method = method, at = Time.time + delay });
		internal static bool IsInvoking(MonoBehaviour mb, string method) => invocations.Any(i => i.owner == mb && i.method == method);
		internal static void CancelInvoke(MonoBehaviour mb, string method) => invocations.RemoveAll(i => i.owner == mb && i.method == method);

		static void RunInvocations()
		{
			foreach (Invocation i in invocations.Where(i => i.at <= Time.time).OrderBy(i => i.at).ToList())
			{
				if (!invocations.Remove(i) || i.owner.destroyed) continue;
				MethodInfo m = Method(i.owner.GetType(), i.method);
				if (m == null) Debug.LogError("Trying to Invoke method: " + i.owner.GetType().Name + "." + i.method + " couldn't be called.");
				else Run(i.owner, m, null);
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine)
		{
			var c = new Coroutine { owner = mb, routine = routine };
			Step(c);
			return c;
		}

		static void Step(Coroutine c)
		{
			bool more;
			try
			{
				more = c.routine.MoveNext();
			}
			catch (Exception e)
			{
				Report("exception " + e.GetType().Name + ": " + e.Message + " in coroutine of " + c.owner.GetType().Name + Environment.NewLine + e.StackTrace);
				more = false;
			}
			coroutines.Remove(c);
			if (!more) return;
			// Only WaitForSeconds delays by time; any other yielded value, another coroutine
			// included, resumes next frame here, unlike Unity, which waits for a yielded coroutine
			// to finish.
			c.resumeAt = c.routine.Current is WaitForSeconds w ? Time.time + w.seconds : -1f;
			c.frame = Time.frameCount;
			coroutines.Add(c);
		}

		static void RunCoroutines()
		{
			foreach (Coroutine c in coroutines.ToList())
			{
				if (c.owner.destroyed || !coroutines.Contains(c)) continue;
				if (c.resumeAt < 0f ? c.frame < Time.frameCount : c.resumeAt <= Time.time) Step(c);
			}
		}

		internal static void Destroy(Object obj, float delay)
		{
			if (obj != null) destructions.Add(new Destruction { target = obj, at = Time.time + delay });
		}

		static void Remove(Object obj)
		{
			if (obj == null) return;
			GameObject go = obj as GameObject;
			// An asset such as a texture or a material: it only becomes destroyed.
			if (go == null && !(obj is Component))
			{
				obj.destroyed = true;
				return;
			}
			IEnumerable<Component> parts = go != null ? go.Hierarchy().SelectMany(g => g.components).ToList() : new[] { (Component)obj };
			foreach (Component c in parts)
			{
				if (c is MonoBehaviour mb && mb.awoken && !building)
				{
					if (mb.enabled && mb.gameObject.activeInHierarchy) Call(mb, "OnDisable");
					Call(mb, "OnDestroy");
				}
				c.destroyed = true;
			}
			if (go == null)
			{
				Component comp = (Component)obj;
				comp.gameObject.components.Remove(comp);
				return;
			}
			foreach (GameObject g in go.Hierarchy().ToList())
			{
				g.destroyed = true;
				objects.Remove(g);
			}
			go.transform.parent?.children.Remove(go.transform);
		}

		static void EndOfFrame()
		{
			foreach (Destruction d in destructions.Where(d => d.at <= Time.time).ToList())
			{
				destructions.Remove(d);
				Remove(d.target);
			}
			invocations.RemoveAll(i => i.owner.destroyed);
			coroutines.RemoveAll(c => c.owner.destroyed);
			if (pendingScene < 0) return;
			int index = pendingScene;
			pendingScene = -1;
			foreach (GameObject g in objects.Where(g => g.transform.parent == null && !g.keep).ToList()) Remove(g);
			destructions.RemoveAll(d => d.target == null);
			activeScene = index;
			building = true;
			try
			{
				builders[index]();
			}
			finally
			{
				building = false;
			}
			Report("scene " + index + " loaded");
			foreach (GameObject g in objects.Where(g => g.transform.parent == null && !g.keep).ToList()) Wake(g);
		}
	}

	public static class Time
	{
		public static float time, deltaTime, smoothDeltaTime;
		public static float timeScale = 1f;
		public static float fixedDeltaTime = 0.02f;
		public static int frameCount;
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed, writable sizes here; Unity reports the real display through read-only properties.
		/// </summary>
		public static int width = 1280;
		public static int height = 720;
	}

	public static class Application
	{
		/// <summary>
		/// Built under dataPath here, unlike Unity, which gives a platform-specific folder.
		/// </summary>
		public static string persistentDataPath => Path.Combine(Engine.dataPath, "Android", "data", "game", "files");
		public static int loadedLevel => Engine.activeScene;
		public static void LoadLevel(int index) => Engine.LoadScene(index);
		/// <summary>
		/// Only reported; Unity would open the address.
		/// </summary>
		public static void OpenURL(string url) => Engine.Report("url " + url);

		public static void Quit()
		{
			// Only sets quitRequested and reports; the application keeps running, unlike Unity's
			// Quit.
			Engine.quitRequested = true;
			Engine.Report("quit");
		}
	}

	public class Logger
	{
		public bool logEnabled = true;
	}

	public static class Debug
	{
		public static Logger unityLogger = new Logger();
		public static void Log(object message) { if (unityLogger.logEnabled) Engine.Report("log " + message); }
		public static void LogError(object message) { if (unityLogger.logEnabled) Engine.Report("error " + message); }
		/// <summary>
		/// Draws nothing here, unlike Unity, which draws the ray in the Scene view.
		/// </summary>
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		static string File => Path.Combine(Engine.dataPath, "prefs.txt");

		internal static void Load()
		{
			values.Clear();
			if (!System.IO.File.Exists(File)) return;
			foreach (string line in System.IO.File.ReadAllLines(File))
			{
				string[] p = line.Split('\t');
				values[p[0]] = p[1] == "i" ? int.Parse(p[2]) : (object)p[2];
			}
		}

		/// <summary>
		/// Every SetInt, SetString and DeleteKey rewrites prefs.txt at once, unlike Unity, which
		/// writes prefs to disk only on PlayerPrefs.Save or when the application quits.
		/// </summary>
		static void Save()
		{
			Directory.CreateDirectory(Engine.dataPath);
			System.IO.File.WriteAllLines(File, values.Select(kv => kv.Key + "\t" + (kv.Value is int ? "i" : "s") + "\t" + kv.Value));
		}

		public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
		public static string GetString(string key, string defaultValue = "") => values.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
		public static bool HasKey(string key) => values.ContainsKey(key);
		public static void SetInt(string key, int value) { values[key] = value; Save(); }
		public static void SetString(string key, string value) { values[key] = value; Save(); }
		public static void DeleteKey(string key) { values.Remove(key); Save(); }
	}

	public enum KeyCode { None, Escape, UpArrow, DownArrow, LeftArrow, RightArrow }

	public static class Input
	{
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();
		static bool mouseHeld, mouseUp;
		static float mouseX;

		public static Vector3 mousePosition;
		public static Vector3 acceleration;

		// The start's part: a key held or let go; a key held becomes "down" for the frame that follows.
		public static void SetKey(KeyCode key, bool isHeld)
		{
			if (isHeld && held.Add(key)) down.Add(key);
			if (!isHeld) held.Remove(key);
		}

		// The start's part: a finger lifted at a screen point, for the frame that follows.
		public static void Tap(Vector3 screenPoint)
		{
			mousePosition = screenPoint;
			mouseUp = true;
		}

		// The start's part: a finger held and moved dx pixels across the screen during the frame that follows.
		public static void Drag(float dx)
		{
			mouseHeld = true;
			mouseX = dx;
		}

		internal static void EndFrame()
		{
			down.Clear();
			mouseUp = mouseHeld = false;
			mouseX = 0f;
		}

		internal static void Reset()
		{
			held.Clear();
			EndFrame();
			mousePosition = acceleration = Vector3.zero;
		}

		public static bool GetKey(KeyCode key) => held.Contains(key);
		public static bool GetKeyDown(KeyCode key) => down.Contains(key);
		/// <summary>
		/// Only the left button (0) is simulated; other buttons read false here, unlike Unity.
		/// </summary>
		public static bool GetMouseButton(int button) => button == 0 && mouseHeld;
		public static bool GetMouseButtonUp(int button) => button == 0 && mouseUp;

		// The engine's mouse axis: the pixels moved this frame times its default sensitivity of 0.1.
		public static float GetAxis(string axis) => axis == "Mouse X" ? mouseX * 0.1f : 0f;
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public int buildIndex;
	}

	public static class SceneManager
	{
		public static Scene GetActiveScene() => new Scene { buildIndex = Engine.activeScene };
		public static void LoadScene(int buildIndex) => Engine.LoadScene(buildIndex);
	}
}
