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

public class TweenPosition : UITweener
{
	public Vector3 from, to;

	protected override void Sample(float factor) => transform.localPosition = Vector3.Lerp(from, to, factor);

	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
	{
		TweenPosition tween = Begin<TweenPosition>(go, duration);
		tween.from = go.transform.localPosition;
		tween.to = pos;
		return tween;
	}
}

public class TweenScale : UITweener
{
	public Vector3 from = new Vector3(1, 1, 1), to = new Vector3(1, 1, 1);

	protected override void Sample(float factor) => transform.localScale = Vector3.Lerp(from, to, factor);

	public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
	{
		TweenScale tween = Begin<TweenScale>(go, duration);
		tween.from = go.transform.localScale;
		tween.to = scale;
		return tween;
	}
}

public class TweenRotation : UITweener
{
	public Vector3 from, to;

	protected override void Sample(float factor)
	{
		Vector3 angles = Vector3.Lerp(from, to, factor);
		transform.localRotation = Quaternion.Euler(angles.x, angles.y, angles.z);
	}
}
