// Stand-in for the Unity engine's objects and frame loop (Unity cannot be had here): the current
// scene's objects, their components and the life cycle of their MonoBehaviours. The example
// player builds each scene and calls Engine.Frame; no scene file or renderer exists.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>The scene and the frame step that the engine would run.</summary>
	public static class Engine
	{
		public static readonly List<GameObject> scene = new List<GameObject>();
		internal static string requestedLevel;

		/// <summary>Empties the scene, as the engine does before it loads a level.</summary>
		public static void NewScene()
		{
			scene.Clear();
			requestedLevel = null;
		}

		/// <summary>One frame: Start where due, Update, the coroutines, OnGUI. Returns the level that a
		/// script asked for, its old scene already emptied, or null.</summary>
		public static string Frame()
		{
			List<MonoBehaviour> behaviours = scene.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour b in behaviours.Where(b => !b.started))
			{
				b.started = true;
				b.Call("Start");
			}
			foreach (MonoBehaviour b in behaviours) b.Call("Update");
			foreach (MonoBehaviour b in behaviours) b.ResumeCoroutines();
			foreach (MonoBehaviour b in behaviours) b.Call("OnGUI");
			Input.EndFrame();
			string level = requestedLevel;
			if (level != null)
			{
				NewScene();
				Console.WriteLine("scene " + level);
			}
			return level;
		}
	}

	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>Clones a GameObject, or the object of a component and returns the clone's one.</summary>
		public static Object Instantiate(Object original)
		{
			Component component = original as Component;
			GameObject clone = (component != null ? component.gameObject : (GameObject)original).Clone();
			return component != null ? clone.GetComponent(original.GetType()) : clone;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public Transform transform { get; private set; }

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			if (inScene) Engine.scene.Add(this);
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		/// <summary>The component of that type, added the first time, as prefabs are not written.</summary>
		public Component GetComponent(Type type)
		{
			return components.FirstOrDefault(type.IsInstanceOfType) ?? AddComponent(type);
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			MonoBehaviour behaviour = component as MonoBehaviour;
			if (behaviour != null) behaviour.Call("Awake");
			return component;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public static GameObject Find(string name) { return Engine.scene.FirstOrDefault(o => o.name == name); }

		internal GameObject Clone()
		{
			GameObject clone = new GameObject(name + "(Clone)");
			clone.components.Clear();
			foreach (Component component in components)
			{
				Component copy = component.Copy();
				copy.gameObject = clone;
				clone.components.Add(copy);
			}
			clone.transform = (Transform)clone.components[0];
			return clone;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		internal Component Copy() { return (Component)MemberwiseClone(); }
	}

	public class Transform : Component
	{
		public Transform parent;
		public Vector3 position;
		public Vector3 localPosition;
		public Vector3 localEulerAngles;
		public Vector3 localScale = new Vector3(1, 1, 1);
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
		readonly List<IEnumerator> coroutines = new List<IEnumerator>();

		/// <summary>Runs the routine to its first yield; it goes on each frame after Update.
		/// A WWW is done when made, so a yield on it also waits one frame.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext()) coroutines.Add(routine);
		}

		internal void ResumeCoroutines()
		{
			foreach (IEnumerator routine in coroutines.ToArray())
				if (!routine.MoveNext()) coroutines.Remove(routine);
		}

		internal void Call(string message)
		{
			MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (method != null) method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
		}

		public static void print(object message) { Debug.Log(message); }
	}
}
