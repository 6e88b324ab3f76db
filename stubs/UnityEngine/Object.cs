// Stand-in for Unity's engine: objects, components and the scripts' base class.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// False for null or destroyed, as `if (hero)` needs.
		public static implicit operator bool(Object o) => o != null && !o.destroyed;

		// Clones a GameObject with new copies of its components; the clone joins the level and wakes at once.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = (GameObject)original;
			var clone = new GameObject(source.name + "(Clone)") { tag = source.tag };
			clone.transform.localScale = source.transform.localScale;
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			foreach (var c in source.components.Where(c => !(c is Transform)))
				clone.Add(c.Copy());
			clone.Send("Awake");
			return clone;
		}

		// The object leaves the level at the end of the frame.
		public static void Destroy(Object obj) => ((GameObject)obj).doomed = true;
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool active = true;
		internal bool doomed;
		internal List<Component> components = new List<Component>();
		public Transform transform { get; private set; }
		public AudioSource audio => (AudioSource)GetComponent(typeof(AudioSource));

		// Joins the live level; the host's Engine.Prefab holds one aside instead.
		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		public T AddComponent<T>() where T : Component, new() => (T)Add(new T());

		internal Component Add(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		internal void Send(string message, params object[] args)
		{
			foreach (var script in components.OfType<MonoBehaviour>().ToList())
				Engine.Call(script, message, args);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public AudioSource audio => gameObject.audio;
		public bool active { get => gameObject.active; set => gameObject.active = value; }
		public Component GetComponent(Type type) => gameObject.GetComponent(type);
		internal Component Copy() => (Component)MemberwiseClone();
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
	}

	public enum Space { World, Self }

	// No parent/child hierarchy: Rotate adds to the Euler angles.
	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			var e = rotation.eulerAngles;
			rotation = Quaternion.Euler((e.x + xAngle) % 360, (e.y + yAngle) % 360, (e.z + zAngle) % 360);
		}

		public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo) => Rotate(xAngle, yAngle, zAngle);
	}

	// A sphere of radius around the position plus center, the center turned about z by the object's z angle.
	public class Collider : Component
	{
		public float radius = 0.5f;
		public Vector3 center;

		internal bool Overlaps(Collider other)
		{
			Vector3 a = Middle(), b = other.Middle();
			float dx = a.x - b.x, dy = a.y - b.y, dz = a.z - b.z;
			return dx * dx + dy * dy + dz * dz < (radius + other.radius) * (radius + other.radius);
		}

		Vector3 Middle()
		{
			var p = transform.position;
			float angle = transform.rotation.eulerAngles.z * Mathf.PI / 180, cos = Mathf.Cos(angle), sin = Mathf.Sin(angle);
			return new Vector3(p.x + center.x * cos - center.y * sin, p.y + center.x * sin + center.y * cos, p.z + center.z);
		}
	}

	// A device: playing is just its state.
	public class AudioSource : Component
	{
		public float volume = 1;
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	public class Animation : Component
	{
		public string playing;

		public bool Play(string animation)
		{
			playing = animation;
			return true;
		}
	}
}
