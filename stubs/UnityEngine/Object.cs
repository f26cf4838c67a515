// Stand-in for the Unity engine's object model: Object, GameObject, Component, Transform, Behaviour and
// MonoBehaviour. There is no renderer, but objects, components, their messages (Awake, OnEnable,
// OnDisable, SendMessage) and coroutines run for real; Host runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public class Object
	{
		private string objectName = "";
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// False for null and for a destroyed object, as in the engine.
		public static implicit operator bool(Object exists)
		{
			return (object)exists != null && !exists.destroyed;
		}

		// Calls OnDisable on a live behaviour, then the object is gone.
		public static void Destroy(Object obj)
		{
			if (!obj)
				return;
			GameObject go = obj as GameObject;
			if (go != null) {
				foreach (Component component in go.components.ToArray())
					Destroy(component);
				GameObject.scene.Remove(go);
			} else {
				Component component = (Component)obj;
				if (component is MonoBehaviour)
					GameObject.Disable((MonoBehaviour)component);
				component.gameObject.components.Remove(component);
			}
			obj.destroyed = true;
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject;
			(go != null ? go : ((Component)target).gameObject).keepOnLoad = true;
		}

		public static Object Instantiate(Object original)
		{
			Host.CheckMainThread("Instantiate");
			if (!original)
				throw new ArgumentException("The Object you want to instantiate is null.");
			return new GameObject(original.name + "(Clone)");
		}

		// The array is of the very type asked for, holding the active objects and components of that type.
		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject go in GameObject.scene.ToArray()) {
				if (!go.activeSelf)
					continue;
				if (type.IsInstanceOfType(go))
					found.Add(go);
				foreach (Component component in go.components)
					if (type.IsInstanceOfType(component))
						found.Add(component);
			}
			Array result = Array.CreateInstance(type, found.Count);
			for (int i = 0; i < found.Count; i++)
				result.SetValue(found[i], i);
			return (Object[])result;
		}

		// Calls the named method, private or inherited, with the value if it takes one; null if there is none.
		internal static object Send(object target, string methodName, object value)
		{
			for (Type type = target.GetType(); type != null; type = type.BaseType) {
				MethodInfo method = Array.Find(type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly), m => m.Name == methodName);
				if (method == null)
					continue;
				try {
					return method.Invoke(target, method.GetParameters().Length == 0 ? null : new object[] { value });
				} catch (TargetInvocationException e) {
					ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				}
			}
			return null;
		}
	}

	public sealed class GameObject : Object
	{
		internal static List<GameObject> scene = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		internal bool keepOnLoad;

		public Transform transform { get; private set; }
		public bool activeSelf { get; private set; }

		public GameObject(string name) : this(name, true) {}

		// An asset, such as a loaded prefab, is not in the scene.
		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			activeSelf = true;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			if (inScene)
				scene.Add(this);
		}

		// Awake, then OnEnable; on an inactive object both wait for SetActive(true).
		public Component AddComponent(Type componentType)
		{
			Component component = (Component)Activator.CreateInstance(componentType, true);
			component.gameObject = this;
			components.Add(component);
			if (activeSelf && component is MonoBehaviour)
				Enable((MonoBehaviour)component);
			return component;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			return components.Find(c => type.IsInstanceOfType(c));
		}

		public T GetComponent<T>() where T : Component
		{
			return GetComponent(typeof(T)) as T;
		}

		// Itself and its children, through Transform.parent.
		public Component[] GetComponentsInChildren(Type type)
		{
			List<Component> found = components.FindAll(c => type.IsInstanceOfType(c));
			foreach (GameObject child in scene.ToArray())
				if (child.transform.parent == transform)
					found.AddRange(child.GetComponentsInChildren(type));
			return found.ToArray();
		}

		public static GameObject Find(string name)
		{
			return scene.Find(go => go.activeSelf && go.name == name);
		}

		public void SendMessage(string methodName, object value)
		{
			foreach (Component component in components.ToArray())
				Send(component, methodName, value);
		}

		public void SetActive(bool value)
		{
			if (activeSelf == value)
				return;
			activeSelf = value;
			foreach (Component component in components.ToArray())
				if (component is MonoBehaviour) {
					if (value)
						Enable((MonoBehaviour)component);
					else
						Disable((MonoBehaviour)component);
				}
		}

		internal static void Enable(MonoBehaviour behaviour)
		{
			if (!behaviour.awoken) {
				behaviour.awoken = true;
				Send(behaviour, "Awake", null);
			}
			if (!behaviour || behaviour.live)
				return;
			behaviour.live = true;
			Send(behaviour, "OnEnable", null);
		}

		internal static void Disable(MonoBehaviour behaviour)
		{
			if (!behaviour.live)
				return;
			behaviour.live = false;
			Send(behaviour, "OnDisable", null);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public Component[] GetComponentsInChildren(Type type) { return gameObject.GetComponentsInChildren(type); }
	}

	public class Transform : Component
	{
		public Transform parent;
		public Vector3 position;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public bool useGUILayout = true;
		internal bool awoken;
		internal bool live;
		internal bool started;
		private List<IEnumerator> coroutines = new List<IEnumerator>();

		// Runs at once to its first yield, then one step a frame.
		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
				coroutines.Add(routine);
		}

		public void StartCoroutine(string methodName, object value)
		{
			StartCoroutine((IEnumerator)Send(this, methodName, value));
		}

		internal void StepCoroutines()
		{
			foreach (IEnumerator routine in coroutines.ToArray())
				if (this && !routine.MoveNext())
					coroutines.Remove(routine);
		}
	}
}
