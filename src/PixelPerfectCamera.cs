using UnityEngine;

public class PixelPerfectCamera : MonoBehaviour
{
	
	public static float pixelstounits = 1f;
	public static float scale = 1f;

	public Vector2 nativeResolution = new Vector2(230, 160);

	private void Awake()
	{
		var camera = GetComponent<Camera>();
		if (camera.orthographic)
		{
			// For example, a 480 px screen over native 160 gives scale 3, 3 pixels to a unit and an
			// orthographic size of 80 units, on every load of a scene.
			scale = Screen.height / nativeResolution.y;
			pixelstounits = scale;
			camera.orthographicSize = Screen.height / 2.0f / pixelstounits;
		}
	}
}
