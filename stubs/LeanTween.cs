// Stand-in for the LeanTween library, not the real one: moveLocalX with an ease and a completion
// action, run over game time by the frame loop as a component on the moved object.
using System;
using UnityEngine;

public enum LeanTweenType
{
	linear,
	easeInBack
}

public class LeanTween
{
	public static LTDescr moveLocalX(GameObject gameObject, float to, float time)
	{
		LTDescr tween = gameObject.AddComponent<LTDescr>();
		tween.from = gameObject.transform.localPosition.x;
		tween.to = to;
		tween.time = time;
		tween.start = Time.time;
		return tween;
	}
}

public class LTDescr : MonoBehaviour
{
	public LTDescr setEase(LeanTweenType ease)
	{
		this.ease = ease;
		return this;
	}

	public LTDescr setOnComplete(Action onComplete)
	{
		this.onComplete = onComplete;
		return this;
	}

	private void Update()
	{
		float t = Math.Min((Time.time - this.start) / this.time, 1f);
		float eased = this.ease == LeanTweenType.easeInBack ? t * t * (2.70158f * t - 1.70158f) : t;
		Vector3 position = base.transform.localPosition;
		base.transform.localPosition = new Vector3(this.from + (this.to - this.from) * eased, position.y, position.z);
		if (t >= 1f)
		{
			UnityEngine.Object.Destroy(this);
			if (this.onComplete != null)
			{
				this.onComplete();
			}
		}
	}

	internal float from;

	internal float to;

	internal float time;

	internal float start;

	private LeanTweenType ease;

	private Action onComplete;
}
