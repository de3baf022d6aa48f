// Stand-in for the Unity engine, a host that is not rebuilt: what the scripts call, and the scene list,
// frame step and messages that the example needs. Clips are blank art with a length; nothing is blended or drawn.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 down => new(0, -1, 0);
		public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b + a * -1) * System.Math.Clamp(t, 0, 1);
	}

	public static class Time { public static float deltaTime; }

	public static class Random
	{
		static readonly System.Random random = new();
		public static int Range(int min, int max) => random.Next(min, max);
	}

	public class Transform
	{
		public Vector3 position, eulerAngles;
		/// <summary>
		/// Angles are added without wrapping, so a turn of -10 stays -10, while Unity reports
		/// eulerAngles between 0 and 360, here 350.
		/// </summary>
		public void Rotate(Vector3 by) => eulerAngles += by;
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public Animation animation => gameObject.animation;
	}

	public class Behaviour : Component { public bool enabled = true; }

	public class MonoBehaviour : Behaviour { }

	public class GameObject
	{
		public readonly List<Component> components = new();
		public readonly Transform transform = new();
		public bool activeSelf = true;
		public GameObject() => Scene.objects.Add(this);
		public Animation animation => GetComponent<Animation>();
		public void SetActive(bool value) => activeSelf = value;
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}
		public void SendMessage(string method, object value) => components.ForEach(c => Scene.Call(c, method, value));
	}

	public static class Scene
	{
		public static readonly List<GameObject> objects = new();
		static readonly HashSet<Component> started = new();

		// One frame: Start once for each new component, then Update, then LateUpdate.
		public static void Step(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			var all = objects.SelectMany(o => o.components).ToList();
			foreach (var c in all.Where(started.Add).ToList()) Call(c, "Start");
			// Update and LateUpdate reach every component even when enabled is false or its object
			// is inactive, while Unity skips both.
			foreach (var method in new[] { "Update", "LateUpdate" }) all.ForEach(c => Call(c, method));
		}

		internal static void Call(Component c, string method, params object[] args) =>
			c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, args);
	}

	public class AnimationClip { public float length; }

	public class AnimationState { public AnimationClip clip; public float time, speed = 1; }

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new();
		public string playing;
		public AnimationState this[string name] => states[name];
		public bool isPlaying => playing != null && states[playing].time < states[playing].clip.length;
		public void AddClip(AnimationClip clip, string name) => states[name] = new() { clip = clip };
		/// <summary>
		/// fadeLength is ignored and the switch is instant, while Unity blends over fadeLength
		/// seconds.
		/// </summary>
		public void CrossFade(string name, float fadeLength = 0.3f) => (playing, states[name].time) = (name, 0);
		void Update()
		{
			if (playing != null) states[playing].time += Time.deltaTime * states[playing].speed;
		}
	}
}
