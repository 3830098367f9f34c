// Stand-in for Unity UI (UnityEngine.UI): Image, Text and Button, as the scripts use them. No
// rendering: an Image keeps its sprite, color, fill and the alpha of its cross-fade.
using System;

namespace UnityEngine.UI
{
	public class Image : MonoBehaviour
	{
		float fill = 1;
		float fadeFrom = 1, fadeTo = 1, fadeDuration;
		double fadeStart;

		public Sprite sprite { get; set; }
		public Color color { get; set; } = new Color(1, 1, 1);
		public float fillAmount { get => fill; set => fill = Math.Clamp(value, 0f, 1f); }

		/// <summary>The cross-faded alpha at this moment.</summary>
		internal float alpha => fadeDuration <= 0 ? fadeTo
			: fadeFrom + (fadeTo - fadeFrom) * (float)Math.Min(1, (Engine.time - fadeStart) / fadeDuration);

		public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
		{
			fadeFrom = this.alpha;
			fadeTo = alpha;
			fadeDuration = duration;
			fadeStart = Engine.time;
		}
	}

	public class Text : MonoBehaviour
	{
		public string text { get; set; } = "";
	}

	public class Button : MonoBehaviour
	{
		public bool interactable { get; set; } = true;
	}
}
