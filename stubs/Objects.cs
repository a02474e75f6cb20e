// Stand-in for the Unity engine's object model (Object, GameObject, Component, Transform,
// MonoBehaviour): a plain replacement with only what the game's scripts and the example call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// There is no == overload here, so a destroyed object still differs from null, unlike Unity,
	/// where it compares equal to null.
	/// </summary>
	public class Object
	{
		public virtual string name { get; set; }
		internal bool destroyed;

		internal Object ShallowCopy() => (Object)MemberwiseClone();

		/// <summary>Copies the whole tree of the original; references inside the tree point at the copies.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			var copies = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject copy = source.CloneTree(null, copies);
			foreach (Object made in copies.Values)
			{
				if (made is Component component && !(made is Transform))
				{
					foreach (FieldInfo field in Host.ObjectFields(component.GetType()))
					{
						if (field.GetValue(component) is Object value && copies.TryGetValue(value, out Object inside))
							field.SetValue(component, inside);
					}
				}
			}
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.SetActive(true);
			Host.Awake(copy);
			return copies[original];
		}

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy(Object obj) => Host.destroys.Add(obj);

		public static void DestroyObject(Object obj) => Destroy(obj);
	}

	public class MissingReferenceException : Exception
	{
		public MissingReferenceException(string message) : base(message) { }
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool active = true;
		internal readonly List<Component> components = new List<Component>();
		readonly Transform own;

		public GameObject(string name = "GameObject")
		{
			this.name = name;
			own = new Transform { go = this };
			components.Add(own);
			Host.objects.Add(this);
		}

		public Transform transform => destroyed ? throw new MissingReferenceException(name + " has been destroyed") : own;

		public bool activeInHierarchy => active && !destroyed && (own.parentT == null || own.parentT.go.activeInHierarchy);

		/// <summary>
		/// Only the flag changes here; Unity also calls OnEnable or OnDisable.
		/// </summary>
		public void SetActive(bool value) => active = value;

		/// <summary>
		/// No Awake is called here, unlike Unity, where AddComponent runs the new script's Awake at
		/// once.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { go = this };
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

		public Component GetComponent(string type) => components.Find(c => c.GetType().Name == type);

		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

		/// <summary>
		/// Inactive objects are searched too, unlike Unity, which returns only components on active
		/// GameObjects.
		/// </summary>
		public Component GetComponentInChildren(Type type)
		{
			Component found = GetComponent(type);
			for (int i = 0; found == null && i < own.children.Count; i++)
				found = own.children[i].go.GetComponentInChildren(type);
			return found;
		}

		public void BroadcastMessage(string methodName, object value = null)
		{
			foreach (Component component in components.ToArray())
			{
				if (component is MonoBehaviour behaviour)
					Host.Send(behaviour, methodName, value);
			}
			foreach (Transform child in own.children.ToArray())
				child.go.BroadcastMessage(methodName, value);
		}

		internal GameObject CloneTree(Transform parent, Dictionary<Object, Object> copies)
		{
			var copy = new GameObject(name) { tag = tag, active = active };
			copies[this] = copy;
			copies[own] = copy.own;
			copy.own.localPosition = own.localPosition;
			copy.own.localRotation = own.localRotation;
			copy.own.parentT = parent;
			parent?.children.Add(copy.own);
			foreach (Component component in components)
			{
				if (component is Transform)
					continue;
				var made = (Component)component.ShallowCopy();
				made.go = copy;
				if (made is MonoBehaviour behaviour)
					behaviour.started = false;
				copy.components.Add(made);
				copies[component] = made;
			}
			foreach (Transform child in own.children)
				child.go.CloneTree(copy.own, copies);
			return copy;
		}
	}

	public class Component : Object
	{
		internal GameObject go;

		internal bool alive => !destroyed && !go.destroyed;

		public GameObject gameObject => alive ? go : throw new MissingReferenceException(GetType().Name + " has been destroyed");

		public override string name
		{
			get => gameObject.name;
			set => gameObject.name = value;
		}

		public Transform transform => gameObject.transform;

		public Collider collider => GetComponent<Collider>();

		public Component GetComponent(Type type) => gameObject.GetComponent(type);

		public Component GetComponent(string type) => gameObject.GetComponent(type);

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		public Component GetComponentInChildren(Type type) => gameObject.GetComponentInChildren(type);

		public void BroadcastMessage(string methodName, object value = null) => gameObject.BroadcastMessage(methodName, value);
	}

	public sealed class Transform : Component
	{
		internal Transform parentT;
		internal readonly List<Transform> children = new List<Transform>();
		internal Vector3 localPosition;
		internal Quaternion localRotation = Quaternion.identity;

		public Vector3 position
		{
			get => parentT == null ? localPosition : parentT.position + parentT.rotation * localPosition;
			set => localPosition = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * (value - parentT.position);
		}

		public Quaternion rotation
		{
			get => parentT == null ? localRotation : parentT.rotation * localRotation;
			set => localRotation = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value;
		}

		/// <summary>Setting it keeps the world position and rotation, as the engine's SetParent does.</summary>
		public Transform parent
		{
			get => parentT;
			set
			{
				Vector3 keptPosition = position;
				Quaternion keptRotation = rotation;
				parentT?.children.Remove(this);
				parentT = value;
				value?.children.Add(this);
				position = keptPosition;
				rotation = keptRotation;
			}
		}

		public Transform GetChild(int index) => children[index];

		public void Translate(float x, float y, float z) => position += rotation * new Vector3(x, y, z);

		public void Rotate(Vector3 eulers) => localRotation = localRotation * Quaternion.Euler(eulers);

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion turn = Quaternion.AngleAxis(angle, axis);
			position = point + turn * (position - point);
			rotation = turn * rotation;
		}

		public void DetachChildren()
		{
			foreach (Transform child in children.ToArray())
				child.parent = null;
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine) => Host.StartCoroutine(this, routine);

		public void Invoke(string methodName, float time) => Host.Invoke(this, methodName, time);
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}
}
