// Stand-in for the Unity engine's UI (UnityEngine.UI) and events (UnityEngine.Events), only the
// members the scripts call.
namespace UnityEngine.Events
{
	public delegate void UnityAction<T0>(T0 arg0);

	public class UnityEvent<T0>
	{
		UnityAction<T0> calls;

		public void AddListener(UnityAction<T0> call) { calls += call; }

		public void Invoke(T0 arg0) { if (calls != null) calls(arg0); }
	}
}

namespace UnityEngine.UI
{
	using UnityEngine.Events;

	public class CanvasRenderer
	{
		float alpha = 1;

		public void SetAlpha(float alpha) { this.alpha = alpha; }

		public float GetAlpha() { return alpha; }
	}

	public class Image : MonoBehaviour
	{
		public Sprite overrideSprite;
		public CanvasRenderer canvasRenderer = new CanvasRenderer();
		float fadeFrom, fadeTo, fadeTime, fadeDuration;

		/// <summary>Eases the alpha to the target over the duration, across frames; at once for zero.</summary>
		public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
		{
			fadeFrom = canvasRenderer.GetAlpha();
			fadeTo = alpha;
			fadeTime = 0;
			fadeDuration = duration;
			if (duration <= 0) canvasRenderer.SetAlpha(alpha);
		}

		void Update()
		{
			if (fadeTime >= fadeDuration) return;
			fadeTime += Time.deltaTime;
			canvasRenderer.SetAlpha(Mathf.Lerp(fadeFrom, fadeTo, fadeTime / fadeDuration));
		}
	}

	public class Button : MonoBehaviour
	{
		public bool interactable = true;
	}

	public class Dropdown : MonoBehaviour
	{
		int current;
		public UnityEvent<int> onValueChanged = new UnityEvent<int>();

		/// <summary>A new value fires onValueChanged with it.</summary>
		public int value
		{
			get { return current; }
			set
			{
				if (value == current) return;
				current = value;
				onValueChanged.Invoke(value);
			}
		}
	}
}
