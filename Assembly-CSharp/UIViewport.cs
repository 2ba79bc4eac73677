using UnityEngine;

/// <summary>
/// Attaching this script to cameras will automatically make them adjust their viewports to solely cover their parent transform
/// and their scales to match the virtual screen size.
/// </summary>

[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
[ExecuteInEditMode]
public class UIViewport : MonoBehaviour
{
	/// <summary>
	/// Camera whose markers are projected; Start falls back to the main camera when this is left
	/// empty.
	/// </summary>
	public Camera sourceCamera;
	public Transform topLeft;
	public Transform bottomRight;
	public float fullSize = 1f;

	Camera mCam;

	void Start ()
	{
		mCam = camera;

		if (sourceCamera == null)
		{
			sourceCamera = Camera.main;
		}
	}

	void LateUpdate ()
	{
		// Both markers are required; without either, the viewport and size keep their last values.
		if (topLeft != null && bottomRight != null)
		{
			Vector3 tl = sourceCamera.WorldToScreenPoint(topLeft.position);
			Vector3 br = sourceCamera.WorldToScreenPoint(bottomRight.position);
			// Screen y grows upward, so the bottom edge comes from the bottom-right marker.
			// Markers at (200,600) and (600,200) on an 800x800 screen give x 0.25, y 0.25, w 0.5,
			// h 0.5.
			Rect rect = new Rect(tl.x / Screen.width, br.y / Screen.height, (br.x - tl.x) / Screen.width, (tl.y - br.y) / Screen.height);
			// Scales the orthographic size by the height fraction, e.g. fullSize 1 and height 0.5
			// give 0.5.
			float screenSize = (fullSize * rect.height);

			if (rect != mCam.rect) mCam.rect = rect;
			if (mCam.orthographicSize != screenSize) mCam.orthographicSize = screenSize;
		}
	}
}
