// Stand-in for iTween, a small working replacement built on the DOTween stand-in's tween: keys
// match without regard to case, speed (units or degrees a second) stands in for time, and a new
// tween replaces the one of the same kind running on the object. Every EaseType is played linear.
using System;
using System.Collections;
using UnityEngine;
using DG.Tweening;

public class iTween
{
	public enum EaseType { linear, easeOutSine, easeInOutBack, easeOutElastic }

	public enum LoopType { none, loop, pingPong }

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Run(target, args, "move", () => target.transform.position, v => target.transform.position = v);
	}

	public static void RotateTo(GameObject target, Hashtable args)
	{
		Run(target, args, "rotate", () => target.transform.eulerAngles, v => target.transform.eulerAngles = v);
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Run(target, args, "scale", () => target.transform.localScale, v => target.transform.localScale = v);
	}

	static void Run(GameObject target, Hashtable args, string kind, Func<Vector3> get, Action<Vector3> set)
	{
		foreach (Tweener old in target.GetComponents<Tweener>())
			if (old.kind == kind) UnityEngine.Object.Destroy(old);
		Tweener t = Tweener.On(target.transform, 1, null);
		t.kind = kind;
		t.begin = () =>
		{
			Vector3 from = get(), to = args.Contains("position") ? (Vector3)args["position"] : from;
			to = new Vector3(Number(args, "x", to.x), Number(args, "y", to.y), Number(args, "z", to.z));
			t.duration = args.Contains("speed") ? (to - from).magnitude / Number(args, "speed", 1) : Number(args, "time", 1);
			return k => set(Vector3.Lerp(from, to, k));
		};
		t.SetDelay(Number(args, "delay", 0));
		LoopType loop = args.Contains("looptype") ? (LoopType)args["looptype"] : LoopType.none;
		if (loop != LoopType.none) t.SetLoops(-1, loop == LoopType.loop ? DG.Tweening.LoopType.Restart : DG.Tweening.LoopType.Yoyo);
		else if (args["oncomplete"] is string message)
		{
			GameObject receiver = args["oncompletetarget"] as GameObject ?? target;
			t.OnComplete(() => receiver.SendMessage(message));
		}
	}

	static float Number(Hashtable args, string key, float otherwise)
	{
		return args.Contains(key) ? Convert.ToSingle(args[key]) : otherwise;
	}
}
