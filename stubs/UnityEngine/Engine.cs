// Stand-in for the Unity engine's player loop (not rebuilt): the host lays out a level, then runs
// frames with a fixed Time.deltaTime and sends pointer messages through this class.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static List<GameObject> objects = new List<GameObject>();
		/// <summary>The host's layout of a level, made when Application.LoadLevel asks for it.</summary>
		static Action<int> layout;
		internal static int nextLevel = -1;
		public static bool quit;
		static List<Routine> routines = new List<Routine>();

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public float wait;
		}

		/// <summary>Clears everything and makes the layout of level 0.</summary>
		public static void Begin(Action<int> levelLayout)
		{
			layout = levelLayout;
			quit = false;
			Time.time = 0;
			Input.mousePosition = new Vector3();
			Load(0);
		}

		static void Load(int level)
		{
			objects.Clear();
			routines.Clear();
			nextLevel = -1;
			layout(level);
		}

		public static void Frame()
		{
			int due = routines.Count;
			List<MonoBehaviour> all = objects.Where(o => o.activeSelf).SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour b in all)
				if (Runs(b) && !b.started)
				{
					b.started = true;
					Call(b, "Start");
				}
			foreach (MonoBehaviour b in all)
				if (Runs(b) && b.started) Call(b, "Update");
			Input.before = new HashSet<KeyCode>(Input.held);
			for (int i = due - 1; i >= 0; i--)
			{
				Routine r = routines[i];
				if ((r.wait -= Time.deltaTime) > 0) continue;
				if (r.owner.destroyed || !r.steps.MoveNext()) routines.Remove(r);
				else r.wait = Wait(r.steps.Current);
			}
			Time.time += Time.deltaTime;
			if (nextLevel >= 0) Load(nextLevel);
		}

		static bool Runs(Behaviour b) { return b.enabled && !b.destroyed && b.gameObject.activeSelf; }

		/// <summary>Sends OnMouseDown, OnMouseDrag or OnMouseUp, as the engine does only to an object with an enabled collider.</summary>
		public static void Mouse(GameObject target, string message)
		{
			if (target.activeSelf && target.GetComponents<Collider>().Any(c => c.enabled))
				foreach (MonoBehaviour b in target.GetComponents<MonoBehaviour>())
					if (b.enabled) Call(b, message);
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps)
		{
			if (steps.MoveNext()) routines.Add(new Routine { owner = owner, steps = steps, wait = Wait(steps.Current) });
		}

		static float Wait(object yielded) { return yielded is WaitForSeconds w ? w.seconds : 0; }

		internal static void Call(Component target, string method, object value = null)
		{
			MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
			if (m != null) m.Invoke(m.IsStatic ? null : target, m.GetParameters().Length == 0 ? null : new[] { value });
		}
	}
}
