// Stand-in for the Unity engine, not the engine: the scene, the frame step and the queues of Invoke,
// coroutines and Destroy. The host (the example or a test) builds a scene and calls Frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static readonly List<GameObject> scene = new List<GameObject>();

		class Pending
		{
			public Behaviour owner;
			public string method;
			public IEnumerator routine;
			public float due, rate;
			public int frame;
		}

		static int frameCount;

		static readonly List<Pending> pending = new List<Pending>();
		static readonly List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		// An object that is not in the scene and gets no messages, for Instantiate to copy.
		public static GameObject Prefab(string name)
		{
			GameObject prefab = new GameObject(name) { prefab = true };
			scene.Remove(prefab);
			return prefab;
		}

		// One frame: Start, FixedUpdate, the physics step, due Invokes and coroutines, Update, LateUpdate,
		// OnGUI, then the destroys that are due. The input set for this frame is cleared after it.
		public static void Frame(float seconds = 1f / 60)
		{
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			frameCount++;
			GUI.BeginFrame();
			Send("Start");
			Send("FixedUpdate");
			Physics.Step();
			foreach (Pending p in pending.ToArray())
				if (p.due <= Time.time && p.frame < frameCount && pending.Contains(p))
					Run(p);
			Send("Update");
			Send("LateUpdate");
			Send("OnGUI");
			foreach (KeyValuePair<Object, float> d in doomed.ToArray())
				if (d.Value <= Time.time)
				{
					doomed.Remove(d);
					Kill(d.Key);
				}
			Input.keysDown.Clear();
			Input.mouseButton0 = false;
		}

		// Removes every object of the scene, as a scene load does; statics and PlayerPrefs stay.
		public static void Clear()
		{
			foreach (GameObject go in scene.ToArray())
				Kill(go);
			doomed.Clear();
			GUI.drawn.Clear();
		}

		internal static void Wake(GameObject go)
		{
			if (!go.activeInHierarchy)
				return;
			foreach (Component c in go.components.ToArray())
				if (c is Behaviour b && !b.awoken)
				{
					b.awoken = true;
					Call(b, "Awake");
				}
			foreach (Transform child in go.transform.children.ToArray())
				Wake(child.gameObject);
		}

		static void Send(string message)
		{
			foreach (GameObject go in scene.ToArray())
				foreach (Component c in go.components.ToArray())
					if (c is Behaviour b && b.enabled && go.activeInHierarchy && !b.destroyed)
					{
						if (message == "Start")
						{
							if (b.started)
								continue;
							b.started = true;
						}
						else if (!b.started)
							continue;
						Call(b, message);
					}
		}

		// Calls a script's message by name, public or private; an exception is printed, and the frame
		// goes on, as the engine does.
		internal static void Call(Behaviour target, string message, params object[] args)
		{
			string key = target.GetType().FullName + "." + message;
			if (!methods.TryGetValue(key, out MethodInfo method))
				methods[key] = method = target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return;
			try
			{
				method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : args, null);
			}
			catch (Exception e)
			{
				Console.WriteLine(e.GetType().Name + " in " + target.GetType().Name + "." + message + ": " + e.Message);
			}
		}

		internal static void Invoke(Behaviour owner, string method, float time, float rate)
		{
			pending.Add(new Pending { owner = owner, method = method, due = Time.time + time, rate = rate, frame = frameCount });
		}

		internal static void CancelInvoke(Behaviour owner, string method)
		{
			pending.RemoveAll(p => p.owner == owner && p.method == method);
		}

		internal static void StartCoroutine(Behaviour owner, IEnumerator routine)
		{
			Pending p = new Pending { owner = owner, routine = routine };
			pending.Add(p);
			Run(p);
		}

		static void Run(Pending p)
		{
			if (p.routine == null)
			{
				if (p.rate < 0)
					pending.Remove(p);
				else
					p.due += p.rate;
				Call(p.owner, p.method);
			}
			else if (p.routine.MoveNext())
			{
				p.due = Time.time + (p.routine.Current is WaitForSeconds w ? w.seconds : 0);
				p.frame = frameCount;
			}
			else
				pending.Remove(p);
		}

		internal static void Destroy(Object obj, float t)
		{
			if (obj)
				doomed.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
		}

		static void Kill(Object obj)
		{
			if (!obj)
				return;
			obj.destroyed = true;
			if (obj is GameObject go)
			{
				foreach (Transform child in go.transform.children.ToArray())
					Kill(child.gameObject);
				foreach (Component c in go.components)
					c.destroyed = true;
				go.transform.parent = null;
				scene.Remove(go);
			}
			else if (obj is Component c)
				c.gameObject.components.Remove(c);
			pending.RemoveAll(p => p.owner.destroyed);
		}
	}
}
