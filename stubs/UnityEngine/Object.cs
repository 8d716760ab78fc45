// Stand-in for the Unity engine (not Unity): objects, their components and the scripts' base class.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		/// <summary>
		/// The object goes at the end of the frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj is GameObject)
			{
				Engine.doomed.Add((GameObject)obj);
			}
		}

		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).kept = true;
		}

		/// <summary>
		/// The first component of that type on an active object.
		/// </summary>
		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject o in Engine.objects)
			{
				Component c = o.activeSelf ? o.GetComponent(type) : null;
				if (c != null)
				{
					return c;
				}
			}
			return null;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeSelf { get; private set; }

		public Transform transform { get; private set; }

		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public Camera camera { get { return GetComponent<Camera>(); } }

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			return components.Find(c => type.IsInstanceOfType(c));
		}

		public Component GetComponent(string type)
		{
			return components.Find(c => c.GetType().Name == type);
		}

		/// <summary>
		/// An active object of that name.
		/// </summary>
		public static GameObject Find(string name)
		{
			return Engine.objects.Find(o => o.activeSelf && o.name == name);
		}

		public void SendMessage(string methodName, SendMessageOptions options)
		{
			SendMessage(methodName, null, options);
		}

		/// <summary>
		/// Calls the method of that name, private too, on each script of the object.
		/// </summary>
		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
			{
				if (c is MonoBehaviour && Engine.Call((MonoBehaviour)c, methodName, value))
				{
					received = true;
				}
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
			{
				Console.WriteLine("SendMessage " + methodName + " has no receiver!");
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public Renderer renderer { get { return gameObject.renderer; } }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		public void Invoke(string methodName, float time)
		{
			Engine.Schedule(this, methodName, time, 0);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.Schedule(this, methodName, time, repeatRate);
		}

		public void CancelInvoke(string methodName)
		{
			Engine.Cancel(this, methodName);
		}

		public void StartCoroutine(string methodName)
		{
			Engine.StartCoroutine(this, methodName);
		}
	}

	/// <summary>
	/// No parents: local is world. Rotations are kept as Euler angles, right for turns about one axis at a time.
	/// </summary>
	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;

		public Vector3 localPosition { get { return position; } set { position = value; } }

		public Quaternion localRotation { get { return rotation; } set { rotation = value; } }

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }

		public Vector3 localEulerAngles { get { return eulerAngles; } set { eulerAngles = value; } }

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			Vector3 e = eulerAngles;
			eulerAngles = new Vector3(e.x + xAngle, e.y + yAngle, e.z + zAngle);
		}
	}
}
