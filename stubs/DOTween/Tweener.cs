// Stand-in for DOTween (DG.Tweening), a small working replacement: a tween is a component of the
// tweened object, so it stops when the object goes. It takes its start value when its delay is over
// and really changes the value over its time. Every Ease is played as one linear curve.
using System;
using UnityEngine;

namespace DG.Tweening
{
	public enum Ease { Linear, OutElastic, InOutElastic, InOutBack, OutBounce }

	public enum LoopType { Restart, Yoyo }

	public enum RotateMode { Fast, FastBeyond360, LocalAxisAdd }

	public delegate void TweenCallback();

	public class Tweener : MonoBehaviour
	{
		/// <summary>What the tween changes, for iTween, whose new tween replaces one of the same kind.</summary>
		internal string kind;
		/// <summary>Takes the start value and gives what sets the value at a point from 0 to 1.</summary>
		internal Func<Action<float>> begin;
		internal float duration;
		float delay, elapsed;
		int loops = 1;
		LoopType loopType;
		TweenCallback complete;
		Action<float> apply;

		internal static Tweener On(Component target, float duration, Func<Action<float>> begin)
		{
			Tweener t = target.gameObject.AddComponent<Tweener>();
			t.duration = duration;
			t.begin = begin;
			return t;
		}

		public Tweener SetEase(Ease ease) { return this; }
		public Tweener SetDelay(float seconds) { delay = seconds; return this; }
		/// <summary>-1 loops forever.</summary>
		public Tweener SetLoops(int count, LoopType type) { loops = count; loopType = type; return this; }
		public Tweener OnComplete(TweenCallback callback) { complete = callback; return this; }

		void Update()
		{
			if ((delay -= Time.deltaTime) > 0) return;
			if (apply == null) apply = begin();
			elapsed += Time.deltaTime;
			float p = elapsed / Math.Max(duration, 0.0001f);
			int round = (int)Math.Min(p, int.MaxValue);
			bool back = loopType == LoopType.Yoyo && round % 2 == 1;
			if (loops < 0 || round < loops)
			{
				apply(back ? 1 - (p - round) : p - round);
				return;
			}
			apply(loopType == LoopType.Yoyo && loops % 2 == 0 ? 0 : 1);
			Destroy(this);
			if (complete != null) complete();
		}
	}

	public static class ShortcutExtensions
	{
		public static Tweener DOScale(this Transform t, Vector3 to, float duration)
		{
			return Tweener.On(t, duration, () => { Vector3 from = t.localScale; return k => t.localScale = Vector3.Lerp(from, to, k); });
		}

		public static Tweener DOLocalMove(this Transform t, Vector3 to, float duration, bool snapping = false)
		{
			return Tweener.On(t, duration, () => { Vector3 from = t.localPosition; return k => t.localPosition = Vector3.Lerp(from, to, k); });
		}

		/// <summary>Moves to the end in the given number of arcs of the given height.</summary>
		public static Tweener DOLocalJump(this Transform t, Vector3 to, float jumpPower, int numJumps, float duration, bool snapping = false)
		{
			return Tweener.On(t, duration, () =>
			{
				Vector3 from = t.localPosition;
				return k => t.localPosition = Vector3.Lerp(from, to, k) + new Vector3(0, jumpPower * (float)Math.Abs(Math.Sin(Math.PI * k * numJumps)));
			});
		}

		/// <summary>Fast and FastBeyond360 turn to the given angles; LocalAxisAdd turns by them.</summary>
		public static Tweener DORotate(this Transform t, Vector3 angles, float duration, RotateMode mode = RotateMode.Fast)
		{
			return Tweener.On(t, duration, () =>
			{
				Vector3 from = t.eulerAngles, to = mode == RotateMode.LocalAxisAdd ? from + angles : angles;
				return k => t.eulerAngles = Vector3.Lerp(from, to, k);
			});
		}

		public static Tweener DOColor(this SpriteRenderer r, Color to, float duration)
		{
			return Tweener.On(r, duration, () => { Color from = r.color; return k => r.color = Color.Lerp(from, to, k); });
		}
	}
}
