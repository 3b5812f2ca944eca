// Stand-in for Unity's UnityEngine (Unity 4 forms), not the engine itself: objects, components and
// transforms as the scripts in src/ use them. The frame loop and the host side are in Engine.cs.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace UnityEngine {
	public class Object {
		public string name;

		public static void Destroy(Object obj) {
			Engine.destroyed.Add(ObjectOf(obj));
		}

		/// <summary>Marks the object so that a level load keeps it.</summary>
		public static void DontDestroyOnLoad(Object target) {
			ObjectOf(target).keptOnLoad = true;
		}

		/// <summary>
		/// A copy of the object in the scene, with its components' fields. A component original gives
		/// the copy's component of the same type.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject source = ObjectOf(original);
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.active = source.active;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component component in source.components)
				if (!(component is Transform))
					copy.Attach((Component)component.MemberwiseClone());
			return original is GameObject ? copy : copy.GetComponent(original.GetType());
		}

		static GameObject ObjectOf(Object obj) {
			return obj as GameObject ?? ((Component)obj).gameObject;
		}
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		internal bool keptOnLoad;
		public bool active = true;
		public readonly Transform transform;

		/// <summary>A new object in the scene, with a Transform.</summary>
		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public Renderer renderer { get { return (Renderer)GetComponent(typeof(Renderer)); } }

		internal bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>Constructs the component, then calls its Awake.</summary>
		public T AddComponent<T>() where T : Component, new() {
			return (T)Attach(new T());
		}

		internal Component Attach(Component component) {
			component.gameObject = this;
			component.started = false;
			components.Add(component);
			Engine.Call(component, "Awake");
			return component;
		}

		public Component GetComponent(Type type) {
			return components.FirstOrDefault(type.IsInstanceOfType);
		}

		public Component[] GetComponents(Type type) {
			return components.Where(type.IsInstanceOfType).ToArray();
		}

		/// <summary>Calls the named method, whatever its access, on each component of this object.</summary>
		public void SendMessage(string methodName) {
			bool received = false;
			foreach (Component component in components.ToArray())
				received |= Engine.Call(component, methodName);
			if (!received)
				Console.Error.WriteLine("SendMessage " + methodName + " has no receiver!");
		}

		/// <summary>The first active object of that name in the scene, or null.</summary>
		public static GameObject Find(string name) {
			return Engine.scene.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}
	}

	public class Component : Object {
		internal bool started;
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Rigidbody rigidbody { get { return (Rigidbody)GetComponent(typeof(Rigidbody)); } }

		/// <summary>Unity 4's obsolete form: reads and sets its object's active.</summary>
		public bool active {
			get { return gameObject.active; }
			set { gameObject.active = value; }
		}

		public Component GetComponent(Type type) {
			return gameObject.GetComponent(type);
		}
	}

	public class MonoBehaviour : Component {
		/// <summary>Goes to the log (trace listeners), as Unity's goes to its log file.</summary>
		public static void print(object message) {
			Trace.WriteLine(message);
		}
	}

	/// <summary>Position and rotation relative to the parent; scale is not kept.</summary>
	public class Transform : Component {
		public Transform parent;
		public Vector3 localPosition;
		Quaternion localRotation = Quaternion.identity;

		public Vector3 position {
			get { return parent == null ? localPosition : parent.TransformPoint(localPosition); }
			set { localPosition = parent == null ? value : parent.InverseTransformPoint(value); }
		}

		public Quaternion rotation {
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		public Vector3 up { get { return rotation * new Vector3(0, 1, 0); } }

		/// <summary>Moves along the object's own axes.</summary>
		public void Translate(Vector3 translation) {
			position = position + rotation * translation;
		}

		/// <summary>Turns about the object's own axes, by degrees.</summary>
		public void Rotate(Vector3 eulerAngles) {
			localRotation = localRotation * Quaternion.Euler(eulerAngles);
		}

		/// <summary>Points forward (+z) at the target, with no roll.</summary>
		public void LookAt(Transform target) {
			Vector3 to = target.position - position;
			float length = Vector3.Distance(target.position, position);
			if (length == 0)
				return;
			rotation = Quaternion.Euler(new Vector3(
				-(float)Math.Asin(to.y / length) * Quaternion.degrees, (float)Math.Atan2(to.x, to.z) * Quaternion.degrees, 0));
		}

		public Vector3 TransformPoint(Vector3 point) {
			return position + rotation * point;
		}

		public Vector3 InverseTransformPoint(Vector3 point) {
			return Quaternion.Inverse(rotation) * (point - position);
		}
	}
}
