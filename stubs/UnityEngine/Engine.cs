// Stand-in for the Unity player's engine loop: what Unity does between the scripts' calls.
//
// Hooks for the player program (stubs/Player):
//   Engine.RegisterScene(name, build)  scene table: `build` makes the scene's root objects and
//                                      their scripts (an unlisted scene loads empty).
//   Engine.RegisterPrefab(path, build) a prefab that Resources.Load(path) gives: `build` makes its
//                                      root (and children, scripts) as a scene builder does; the
//                                      template stays out of the scene, asleep, until instantiated.
//   Engine.LoadScene(name)             loads a scene now (the start scene); scripts call
//                                      Application.LoadLevel/LoadLevelAsync, done at frame end.
//   Engine.Step(dt)                    runs one frame of dt seconds: Time, Start, FixedUpdate,
//                                      Update, coroutines, animation events, LateUpdate, OnGUI, the
//                                      destroy queue, pending level loads; then clears the
//                                      frame's input (Input, GUI presses).
//   Engine.ResourcesRoot               folder that Resources.Load reads (default "Resources").
//   Engine.PlayerPrefsPath             file that PlayerPrefs persist to (default "PlayerPrefs.txt").
//   Engine.JavaCall                    (java class, method or static field, args) -> result: every
//                                      AndroidJavaObject/AndroidJavaClass Call, CallStatic and
//                                      GetStatic goes here (see Android.cs).
//   GUI.Press(caption)                 IMGUI: GUI.Button with that caption returns true next frame.
//   GUI.Type(index, text)              IMGUI: the index-th GUI.TextField of a frame (0-based, in
//                                      call order) returns text next frame.
//   Input.mousePosition, Input.SetMouseButton(button, pressed), Input.PressKey(key),
//   Input.SetAxis(name, value)         what the user does (see Application.cs).
//   Object.FindObjectsOfType(type)     active objects' components of that type (as in Unity).
//
// Life cycle, called by name through reflection as Unity does: Awake then OnEnable when a
// component arrives on an active object (or when its object first becomes active), Start before
// its first Update, OnDisable/OnEnable on deactivation/activation, OnDestroy when destroyed (at
// frame end). A scene's scripts wake after its builder returns, as after scene deserialization.
//
// Blank placeholders: no scene or prefab files exist, so when a scene is loaded, or a placeholder
// object's content arrives (what it answers to GetComponent, the scripts of an instantiated
// placeholder prefab), each null public or [SerializeField] field of the project's scripts whose
// type is GameObject or a component gets a blank placeholder child object named after the field
// (a null list or array field becomes empty). A placeholder object answers GetComponent<T>() by
// adding T; a script's own AddComponent on it gives a plain component.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static string ResourcesRoot = "Resources";
		public static string PlayerPrefsPath = "PlayerPrefs.txt";
		public static Func<string, string, object[], object> JavaCall;

		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly Dictionary<string, Func<GameObject>> prefabs = new Dictionary<string, Func<GameObject>>();
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<(Object obj, float due)> destroyQueue = new List<(Object, float)>();
		static List<Component> pendingWake;
		static string pendingLevel;
		static AsyncOperation pendingOp;
		static int fillDepth;
		static long wakeCount;

		public static void RegisterScene(string name, Action build) => scenes[name] = build;
		public static void RegisterPrefab(string path, Func<GameObject> build) => prefabs[path] = build;

		// ---- frames ----

		public static void Step(float dt)
		{
			Time.Advance(dt);
			List<MonoBehaviour> live = Live();
			// Start in the order the scripts woke (added), as Unity does, whatever their objects.
			foreach (MonoBehaviour mb in live.OrderBy(b => b.wakeOrder))
				if (!mb.started && Running(mb))
				{
					mb.started = true;
					foreach (MethodInfo m in Methods(mb.GetType(), "Start"))
						if (m.GetParameters().Length == 0)
						{
							if (Invoke(mb, m, null) is IEnumerator e) StartCoroutine(mb, e, null);
							break;
						}
				}
			while (Time.fixedTime + Time.fixedDeltaTime <= Time.time)
			{
				Time.fixedTime += Time.fixedDeltaTime;
				foreach (MonoBehaviour mb in live) if (mb.started && Running(mb)) Call(mb, "FixedUpdate");
			}
			foreach (MonoBehaviour mb in live) if (mb.started && Running(mb)) Call(mb, "Update");
			foreach (MonoBehaviour mb in Live())
				foreach (Coroutine c in mb.coroutines.ToArray())
					if (!c.done && mb.m_go.activeInHierarchy && !mb.destroyed && Ready(c)) Advance(c);
			foreach (GameObject go in objects.ToArray())
				if (!go.destroyed && go.activeInHierarchy)
					foreach (Animation a in go.components.OfType<Animation>().ToArray()) if (a.enabled) a.FireEvents();
			foreach (MonoBehaviour mb in live) if (mb.started && Running(mb)) Call(mb, "LateUpdate");
			GUI.BeginFrame();
			foreach (MonoBehaviour mb in Live()) if (mb.started && Running(mb)) Call(mb, "OnGUI");
			GUI.EndFrame();
			foreach (var d in destroyQueue.ToArray())
				if (d.due <= Time.time) { destroyQueue.Remove(d); DestroyNow(d.obj); }
			if (pendingLevel != null)
			{
				string level = pendingLevel; AsyncOperation op = pendingOp;
				pendingLevel = null; pendingOp = null;
				LoadScene(level);
				if (op != null) op.isDone = true;
			}
			objects.RemoveAll(g => g.destroyed);
			Input.EndFrame();
		}

		// Awake-d behaviours on active scene objects, in creation order.
		static List<MonoBehaviour> Live()
		{
			List<MonoBehaviour> r = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
				if (!go.destroyed && go.activeInHierarchy)
					foreach (Component c in go.components.ToArray())
						if (c is MonoBehaviour mb && mb.awoken && !mb.destroyed) r.Add(mb);
			return r;
		}

		static bool Running(MonoBehaviour mb) => !mb.destroyed && mb.enabled && mb.m_go.activeInHierarchy;

		// ---- calling scripts by name ----

		static readonly Dictionary<(Type, string), MethodInfo[]> methodCache = new Dictionary<(Type, string), MethodInfo[]>();

		static MethodInfo[] Methods(Type t, string name)
		{
			if (methodCache.TryGetValue((t, name), out MethodInfo[] r)) return r;
			List<MethodInfo> list = new List<MethodInfo>();
			for (Type k = t; k != null && k != typeof(MonoBehaviour); k = k.BaseType)
				foreach (MethodInfo m in k.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethodDefinition) list.Add(m);
			return methodCache[(t, name)] = list.ToArray();
		}

		// A life-cycle message: only a method without parameters.
		static void Call(MonoBehaviour mb, string name)
		{
			foreach (MethodInfo m in Methods(mb.GetType(), name))
				if (m.GetParameters().Length == 0) { Invoke(mb, m, null); return; }
		}

		// Calls the script's method of that name (any access; with the argument where it takes
		// one, else without), as SendMessage does.
		internal static object CallMethod(MonoBehaviour mb, string name, object arg, bool hasArg, out bool found)
		{
			MethodInfo pick = null;
			foreach (MethodInfo m in Methods(mb.GetType(), name))
			{
				ParameterInfo[] ps = m.GetParameters();
				if (hasArg && ps.Length == 1 && (arg == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(arg))) { pick = m; break; }
				if (ps.Length == 0 && (pick == null || hasArg)) pick = m;
				if (!hasArg && ps.Length == 1 && pick == null) pick = m;
			}
			found = pick != null;
			if (pick == null) return null;
			object[] args = pick.GetParameters().Length == 0 ? null
				: new[] { hasArg ? arg : Default(pick.GetParameters()[0].ParameterType) };
			return Invoke(mb, pick, args);
		}

		// An exception thrown by a script is logged and the caller goes on, as in Unity.
		static object Invoke(MonoBehaviour mb, MethodInfo m, object[] args)
		{
			try { return m.Invoke(mb, args); }
			catch (TargetInvocationException ex) { Debug.LogException(ex.InnerException ?? ex); return null; }
		}

		static object Default(Type t) => t.IsValueType ? Activator.CreateInstance(t) : null;

		internal static bool Send(GameObject go, string name, object arg)
		{
			bool any = false;
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour mb && !mb.destroyed)
				{
					CallMethod(mb, name, arg, arg != null, out bool found);
					any |= found;
				}
			return any;
		}

		// ---- coroutines ----

		internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine, string name)
		{
			Coroutine c = new Coroutine { owner = mb, routine = routine, methodName = name };
			if (!mb.m_go.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + mb.name + "' is inactive!");
				c.done = true;
				return c;
			}
			mb.coroutines.Add(c);
			Advance(c);
			return c;
		}

		static void Advance(Coroutine c)
		{
			bool more;
			try { more = c.routine.MoveNext(); }
			catch (Exception ex) { Debug.LogException(ex); more = false; }
			if (!more || c.done) { Finish(c); return; }
			object y = c.routine.Current;
			c.waitFor = y;
			c.resumeAt = Time.frameCount;
			if (y is WaitForSeconds w) c.resumeAt = Time.time + w.seconds;
			else if (y is IEnumerator nested) c.waitFor = StartCoroutine(c.owner, nested, null);
		}

		static bool Ready(Coroutine c)
		{
			switch (c.waitFor)
			{
				case WaitForSeconds _: return Time.time >= c.resumeAt;
				case Coroutine n: return n.done;
				case WWW www: return www.isDone;
				case AsyncOperation op: return op.isDone;
				default: return Time.frameCount > c.resumeAt;
			}
		}

		static void Finish(Coroutine c)
		{
			c.done = true;
			c.owner.coroutines.Remove(c);
		}

		internal static void StopCoroutines(MonoBehaviour mb, Predicate<Coroutine> which)
		{
			foreach (Coroutine c in mb.coroutines.ToArray())
				if (which(c)) Finish(c);
		}

		// ---- object model ----

		internal static void Register(GameObject go) => objects.Add(go);

		internal static bool CanAdd(Type t) =>
			typeof(Component).IsAssignableFrom(t) && !t.IsAbstract && t != typeof(Transform);

		// content: the component is part of a blank placeholder's missing content (the answer to
		// GetComponent, a placeholder field), so its own fields get placeholders too; a script's
		// AddComponent on a placeholder object gives a plain component, as in Unity.
		internal static Component AddComponent(GameObject go, Type type, bool content = false)
		{
			if (!CanAdd(type)) throw new ArgumentException("AddComponent: " + type + " is not a component that can be added");
			Component c = (Component)Activator.CreateInstance(type, true);
			c.m_go = go;
			go.components.Add(c);
			Arrive(c, content);
			return c;
		}

		static void Arrive(Component c, bool content)
		{
			if (!c.m_go.inScene) return;
			if (pendingWake != null) { pendingWake.Add(c); return; }
			if (content && c.m_go.placeholder) Fill(c);
			if (c.m_go.activeInHierarchy) Wake(c);
		}

		static void Wake(Component c)
		{
			if (!(c is MonoBehaviour mb) || mb.awoken || mb.destroyed || (pendingWake != null && pendingWake.Contains(mb))) return;
			mb.awoken = true;
			mb.wakeOrder = ++wakeCount;
			Call(mb, "Awake");
			if (Running(mb)) Call(mb, "OnEnable");
		}

		static List<(GameObject go, bool was)> Snapshot(GameObject root)
		{
			List<(GameObject, bool)> r = new List<(GameObject, bool)>();
			void Walk(GameObject g)
			{
				r.Add((g, g.activeInHierarchy));
				foreach (Transform t in g.transform.children.ToArray()) Walk(t.gameObject);
			}
			Walk(root);
			return r;
		}

		// Calls OnEnable/OnDisable (and a first Awake) where a change flipped activeInHierarchy.
		static void Transition(List<(GameObject go, bool was)> before)
		{
			foreach (var (g, was) in before)
			{
				if (!g.inScene || g.destroyed) continue;
				bool now = g.activeInHierarchy;
				if (was == now) continue;
				foreach (Component c in g.components.ToArray())
				{
					if (!(c is MonoBehaviour mb) || mb.destroyed) continue;
					if (now)
					{
						if (!mb.awoken) Wake(mb);
						else if (mb.enabled) Call(mb, "OnEnable");
					}
					else if (mb.awoken)
					{
						if (mb.enabled) Call(mb, "OnDisable");
						StopCoroutines(mb, x => true);
					}
				}
			}
		}

		internal static void SetActive(GameObject go, bool value)
		{
			if (go.activeSelfFlag == value) return;
			var before = Snapshot(go);
			go.activeSelfFlag = value;
			Transition(before);
		}

		internal static void SetParent(Transform t, Transform parent)
		{
			var before = Snapshot(t.gameObject);
			t.RawSetParent(parent);
			Transition(before);
		}

		internal static void EnabledChanged(Behaviour b)
		{
			if (b is MonoBehaviour mb && mb.awoken && !mb.destroyed && mb.m_go.activeInHierarchy)
				Call(mb, mb.enabled ? "OnEnable" : "OnDisable");
		}

		internal static void KeepOnLoad(Object obj)
		{
			GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
			Transform t = go?.transform;
			while (t?.parent != null) t = t.parent;
			if (t != null) t.gameObject.keepOnLoad = true;
		}

		internal static GameObject Find(string name)
		{
			bool fromRoot = name.StartsWith("/");
			string[] parts = name.TrimStart('/').Split(new[] { '/' }, 2);
			foreach (GameObject go in objects)
			{
				if (go.destroyed || go.name != parts[0] || (fromRoot && go.transform.parent != null)) continue;
				GameObject hit = parts.Length == 1 ? go : go.transform.Find(parts[1])?.gameObject;
				if (hit != null && hit.activeInHierarchy) return hit;
			}
			return null;
		}

		internal static Object[] FindObjectsOfType(Type type)
		{
			List<Object> r = new List<Object>();
			foreach (GameObject go in objects.ToArray())
			{
				if (go.destroyed || !go.activeInHierarchy) continue;
				if (type.IsInstanceOfType(go)) r.Add(go);
				foreach (Component c in go.components)
					if (!c.destroyed && type.IsInstanceOfType(c)) r.Add(c);
			}
			return r.ToArray();
		}

		// ---- destruction ----

		internal static void Destroy(Object obj, float delay)
		{
			if (obj == null) return;
			destroyQueue.Add((obj, Time.time + delay));
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj == null) return;
			if (obj is GameObject go)
			{
				foreach (var (g, _) in Snapshot(go))
					foreach (Component c in g.components.ToArray()) Leave(c);
				foreach (var (g, _) in Snapshot(go))
				{
					g.destroyed = true;
					foreach (Component c in g.components) c.destroyed = true;
				}
				go.transform.RawSetParent(null);
			}
			else if (obj is Transform) Debug.LogError("Destroying the transform component is not allowed.");
			else if (obj is Component c)
			{
				Leave(c);
				c.destroyed = true;
				c.m_go.components.Remove(c);
			}
			else obj.destroyed = true;
		}

		static void Leave(Component c)
		{
			if (!(c is MonoBehaviour mb) || mb.destroyed || !mb.awoken) return;
			if (Running(mb)) Call(mb, "OnDisable");
			Call(mb, "OnDestroy");
			StopCoroutines(mb, x => true);
		}

		// ---- scenes ----

		internal static AsyncOperation RequestLoad(string level)
		{
			pendingLevel = level;
			pendingOp = new AsyncOperation();
			return pendingOp;
		}

		public static void LoadScene(string name)
		{
			foreach (GameObject go in objects.ToArray())
				if (!go.destroyed && go.transform.parent == null && !go.keepOnLoad) DestroyNow(go);
			objects.RemoveAll(g => g.destroyed);
			destroyQueue.RemoveAll(d => d.obj == null);
			Application.loadedLevelName = name;
			Time.levelLoadTime = Time.time;
			if (!scenes.TryGetValue(name, out Action build)) return;
			List<Component> woken = pendingWake = new List<Component>();
			try { build(); }
			catch (Exception ex) { Debug.LogException(ex); }
			finally { pendingWake = null; }
			foreach (Component c in woken) if (!c.destroyed) Fill(c);
			foreach (Component c in woken) if (!c.destroyed && c.m_go.activeInHierarchy) Wake(c);
		}

		// A registered prefab's template: built as scene content is (its scripts' blank fields
		// filled), then taken out of the scene without waking; null when the path is not registered.
		internal static GameObject Prefab(string path)
		{
			if (!prefabs.TryGetValue(path, out Func<GameObject> build)) return null;
			List<Component> outer = pendingWake, built = pendingWake = new List<Component>();
			GameObject root;
			try
			{
				root = build();
				foreach (Component c in built.ToArray()) if (!c.m_go.placeholder) Fill(c);
			}
			finally { pendingWake = outer; }
			foreach (var (g, _) in Snapshot(root)) { g.inScene = false; objects.Remove(g); }
			return root;
		}

		// ---- blank placeholders ----

		static bool OwnType(Type t)
		{
			string asm = t.Assembly.GetName().Name;
			return t.Assembly != typeof(Engine).Assembly && asm != "NGUI";
		}

		internal static bool Serialized(FieldInfo f) =>
			!f.IsStatic && !f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute), false) && (f.IsPublic || f.IsDefined(typeof(SerializeField), false));

		static void Fill(Component c)
		{
			if (!(c is MonoBehaviour) || fillDepth > 4) return;
			fillDepth++;
			try
			{
				for (Type t = c.GetType(); t != null && OwnType(t); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						Type ft = f.FieldType;
						if (!Serialized(f)) continue;
						if (f.GetValue(c) == null && (ft.IsArray || (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>))))
							f.SetValue(c, ft.IsArray ? Array.CreateInstance(ft.GetElementType(), 0) : Activator.CreateInstance(ft));
						if (ft != typeof(GameObject) && !typeof(Component).IsAssignableFrom(ft)) continue;
						if (f.GetValue(c) is Object cur && cur != null) continue;
						if (ft != typeof(GameObject) && ft != typeof(Transform) && !CanAdd(ft)) continue;
						GameObject go = new GameObject(f.Name) { placeholder = true };
						go.transform.RawSetParent(c.transform);
						object value = ft == typeof(GameObject) ? go : ft == typeof(Transform) ? go.transform : (object)AddComponent(go, ft, true);
						f.SetValue(c, value);
					}
			}
			finally { fillDepth--; }
		}

		// A blank placeholder asset of the asked type (Resources.Load of a missing asset).
		internal static Object Placeholder(Type type, string name)
		{
			if (type == typeof(Object) || type == typeof(GameObject)) return new GameObject(name, false) { placeholder = true };
			if (typeof(Component).IsAssignableFrom(type))
			{
				if (!CanAdd(type)) return null;
				GameObject go = new GameObject(name, false) { placeholder = true };
				return AddComponent(go, type, true);
			}
			if (type.IsAbstract || !typeof(Object).IsAssignableFrom(type)) return null;
			Object o = (Object)Activator.CreateInstance(type, true);
			o.name = name;
			return o;
		}

		// ---- Instantiate ----

		internal static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
		{
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject src = original as GameObject ?? (original as Component)?.gameObject;
			if (src == null)
			{
				Object o = (Object)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(original, null);
				o.name = original.name + "(Clone)";
				return o;
			}
			Dictionary<object, object> map = new Dictionary<object, object>();
			GameObject copy = Clone(src, map);
			copy.name = src.name + "(Clone)";
			foreach (KeyValuePair<object, object> kv in map)
				if (kv.Key is Component from && !(from is Transform)) CopyFields(from, (Component)kv.Value, map);
			if (position.HasValue) { copy.transform.position = position.Value; copy.transform.rotation = rotation.Value; }
			var all = Snapshot(copy);
			foreach (var (g, _) in all) { g.inScene = true; objects.Add(g); }
			foreach (var (g, _) in all)
				foreach (Component c in g.components.ToArray()) Arrive(c, true);
			return (Object)map[original];
		}

		static GameObject Clone(GameObject src, Dictionary<object, object> map)
		{
			GameObject go = new GameObject(src.name, false)
			{
				layer = src.layer, tag = src.tag, activeSelfFlag = src.activeSelfFlag, placeholder = src.placeholder
			};
			map[src] = go;
			map[src.transform] = go.transform;
			go.transform.localPosition = src.transform.localPosition;
			go.transform.localRotation = src.transform.localRotation;
			go.transform.localScale = src.transform.localScale;
			foreach (Component c in src.components)
			{
				if (c is Transform || c.destroyed) continue;
				Component d = (Component)Activator.CreateInstance(c.GetType(), true);
				d.m_go = go;
				go.components.Add(d);
				map[c] = d;
				if (c is Behaviour b) ((Behaviour)d).enabled = b.enabled;
			}
			foreach (Transform child in src.transform.children.ToArray())
				if (!child.destroyed) Clone(child.gameObject, map).transform.RawSetParent(go.transform);
			return go;
		}

		// Unity copies the serialized fields; here every value-type or string field is copied
		// too, so state kept in private plain fields survives. References into the copied
		// hierarchy point at the copies.
		static void CopyFields(object from, object to, Dictionary<object, object> map)
		{
			for (Type t = from.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Component) && t != typeof(Object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false)) continue;
					Type ft = f.FieldType;
					if (ft.IsValueType || ft == typeof(string)) f.SetValue(to, f.GetValue(from));
					else if (Serialized(f) && Copy(f.GetValue(from), map, 0, out object v)) f.SetValue(to, v);
				}
		}

		static bool Copy(object value, Dictionary<object, object> map, int depth, out object result)
		{
			result = value;
			switch (value)
			{
				case null: return true;
				case Object o: result = map.TryGetValue(o, out object m) ? m : o; return true;
				case string _: return true;
				case Array a:
					Array na = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
					for (int i = 0; i < a.Length; i++) { Copy(a.GetValue(i), map, depth + 1, out object e); na.SetValue(e, i); }
					result = na;
					return true;
			}
			Type t = value.GetType();
			if (t.IsValueType) return true;
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList nl = (IList)Activator.CreateInstance(t);
				foreach (object e in (IList)value) { Copy(e, map, depth + 1, out object ce); nl.Add(ce); }
				result = nl;
				return true;
			}
			if (t.IsDefined(typeof(SerializableAttribute), false) && !typeof(Delegate).IsAssignableFrom(t) && t.Assembly != typeof(object).Assembly && depth < 5)
			{
				object n = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t);
				for (Type k = t; k != null; k = k.BaseType)
					foreach (FieldInfo f in k.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						Copy(f.GetValue(value), map, depth + 1, out object fv);
						f.SetValue(n, fv);
					}
				result = n;
				return true;
			}
			return false;
		}
	}
}
