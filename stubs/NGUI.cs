// Stand-in for NGUI's tweens (UITweener, TweenPosition, TweenScale, TweenRotation), global
// namespace as in NGUI. An enabled tween animates from its start, a frame at a time; a Once tween
// disables itself at the end.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public enum Method { Linear }
	public enum Style { Once, Loop, PingPong }

	public Method method = Method.Linear;
	public Style style = Style.Once;
	public float delay;
	public float duration = 1f;
	float elapsed;

	void OnEnable() => elapsed = 0;

	void Update()
	{
		elapsed += Engine.FrameTime;
		if (elapsed < delay) return;
		float factor = duration > 0 ? (elapsed - delay) / duration : 1f;
		if (style == Style.Once && factor >= 1f)
		{
			Sample(1f);
			enabled = false;
			return;
		}
		if (style == Style.Loop) factor -= (int)factor;
		else if (style == Style.PingPong)
		{
			factor %= 2f;
			if (factor > 1f) factor = 2f - factor;
		}
		Sample(factor);
	}

	protected abstract void Sample(float factor);

	protected static T Begin<T>(GameObject go, float duration) where T : UITweener, new()
	{
		T tween = go.GetComponent<T>() ?? go.AddComponent<T>();
		tween.duration = duration;
		tween.elapsed = 0;
		tween.enabled = true;
		return tween;
	}
}

/// <summary>A tween between two Vector3 values of the transform.</summary>
public abstract class Vector3Tween : UITweener
{
	public Vector3 from, to;

	protected abstract Vector3 value { get; set; }

	protected override void Sample(float factor) => value = Vector3.Lerp(from, to, factor);

	protected static T Begin<T>(GameObject go, float duration, Vector3 end) where T : Vector3Tween, new()
	{
		T tween = Begin<T>(go, duration);
		tween.from = tween.value;
		tween.to = end;
		return tween;
	}
}

public class TweenPosition : Vector3Tween
{
	protected override Vector3 value { get => transform.localPosition; set => transform.localPosition = value; }

	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos) => Begin<TweenPosition>(go, duration, pos);
}

public class TweenScale : Vector3Tween
{
	public TweenScale() => from = to = new Vector3(1, 1, 1);

	protected override Vector3 value { get => transform.localScale; set => transform.localScale = value; }

	public static TweenScale Begin(GameObject go, float duration, Vector3 scale) => Begin<TweenScale>(go, duration, scale);
}

public class TweenRotation : Vector3Tween
{
	protected override Vector3 value
	{
		get => transform.localRotation.eulerAngles;
		set => transform.localRotation = Quaternion.Euler(value.x, value.y, value.z);
	}
}
