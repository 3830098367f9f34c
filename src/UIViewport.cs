using UnityEngine;

/// <summary>
/// Attaching this script to a camera and making it a child of another allows you to specify an arbitrary area in which its parent will be seen.
/// Typically used with UITexture to: A) show an arbitrary texture on the screen, or B) to show a different point of view of the world.
/// </summary>

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
	public Camera sourceCamera;
	public Transform topLeft;
	public Transform bottomRight;
	public float fullSize = 1.0f;

	Camera mCam;

	void Start ()
	{
		mCam = camera;
		if (sourceCamera == null) sourceCamera = Camera.main;
	}

	void LateUpdate ()
	{
		if (topLeft != null && bottomRight != null)
		{
			Vector3 tl = sourceCamera.WorldToScreenPoint(topLeft.position);
			Vector3 br = sourceCamera.WorldToScreenPoint(bottomRight.position);

			// The viewport rect is normalised from the bottom-left corner, so its y comes from the
			// lower point. Example: tl (100,500) and br (300,200) on a 1000x1000 screen give (0.1,
			// 0.2, 0.2, 0.3).
			Rect rect = new Rect(tl.x / Screen.width,
				br.y / Screen.height,
				(br.x - tl.x) / Screen.width,
				(tl.y - br.y) / Screen.height);

			// The orthographic size scales with the height fraction. For example, fullSize 1 and a
			// height of 0.3 give 0.3.
			float size = fullSize * rect.height;

			if (rect != mCam.rect) mCam.rect = rect;
			if (mCam.orthographicSize != size) mCam.orthographicSize = size;
		}
	}
}
