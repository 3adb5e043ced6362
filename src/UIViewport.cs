using UnityEngine;

/// <summary>
/// Attaching this script to a camera allows you to specify a viewport rectangle via two transforms for its top-left and bottom-right corners.
/// </summary>

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
	public Camera sourceCamera;
	public Transform topLeft;
	public Transform bottomRight;
	public float fullSize = 1f;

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
			var p0 = sourceCamera.WorldToScreenPoint(topLeft.position);
			var p1 = sourceCamera.WorldToScreenPoint(bottomRight.position);

			// Corners become normalized viewport coordinates. Screen y grows upward, so
			// bottomRight gives the rect's y and the height is p0.y minus p1.y.
			var rect = new Rect(p0.x / Screen.width, p1.y / Screen.height,
				(p1.x - p0.x) / Screen.width, (p0.y - p1.y) / Screen.height);

			// Orthographic size follows the viewport height. For example, fullSize 1 and a rect
			// height of 0.5 give 0.5.
			var h = fullSize * rect.height;

			if (rect != mCam.rect) mCam.rect = rect;
			if (mCam.orthographicSize != h) mCam.orthographicSize = h;
		}
	}
}
