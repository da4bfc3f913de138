// Replacement for DOTween (DG.Tweening): only the calls the game makes. A tween moves its value
// from the start to the end over its duration, one host frame at a time. Not DOTween's code.
using System;
using UnityEngine;

namespace DG.Tweening
{
	public enum Ease { Linear, OutQuad, OutBack }

	public delegate void TweenCallback();

	public class Tweener
	{
		Func<Vector3> getter;
		Action<Vector3> setter;
		Vector3 from, to;
		bool started;
		float duration, elapsed;
		Ease ease = Ease.OutQuad;
		TweenCallback onComplete;

		internal Tweener(Func<Vector3> getter, Action<Vector3> setter, Vector3 to, float duration)
		{
			this.getter = getter;
			this.setter = setter;
			this.to = to;
			this.duration = duration;
			Host.frameActions.Add(update);
		}

		public Tweener SetEase(Ease ease) { this.ease = ease; return this; }

		/// <summary>Runs from the given value to the current one, starting at once.</summary>
		public Tweener From()
		{
			from = to;
			to = getter();
			started = true;
			setter(from);
			return this;
		}

		public Tweener OnComplete(TweenCallback action) { onComplete = action; return this; }

		bool update(float dt)
		{
			if (!started) { from = getter(); started = true; }
			elapsed += dt;
			float p = duration <= 0 ? 1 : Math.Min(elapsed / duration, 1);
			setter(Vector3.LerpUnclamped(from, to, evaluate(p)));
			if (p < 1) return true;
			if (onComplete != null) onComplete();
			return false;
		}

		float evaluate(float p)
		{
			switch (ease)
			{
				case Ease.Linear: return p;
				case Ease.OutBack: return 1 + 2.70158f * (float)Math.Pow(p - 1, 3) + 1.70158f * (float)Math.Pow(p - 1, 2);
				default: return p * (2 - p);
			}
		}
	}

	public static class ShortcutExtensions
	{
		public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration)
		{
			return new Tweener(() => target.localPosition, v => target.localPosition = v, endValue, duration);
		}

		public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
		{
			return new Tweener(() => target.localScale, v => target.localScale = v, endValue, duration);
		}

		public static Tweener DOFade(this AudioSource target, float endValue, float duration)
		{
			return new Tweener(() => new Vector3(target.volume, 0, 0), v => target.volume = v.x, new Vector3(endValue, 0, 0), duration);
		}
	}
}
