/*
 * Scales this object to cover the screen in whole tiles of texturesize units and repeats the
 * texture to match. For example, a 480 px width at scale 3 with size 32 gives 5 tiles.
 */
using UnityEngine;

public class TiledBackground : MonoBehaviour
{
	public int texturesize = 32;
	public bool scaleverticaly = true;
	public bool scalehorizontally = true;

	private void Start()
	{

			float x = !scalehorizontally ? 1 : Mathf.Ceil(Screen.width / (texturesize * PixelPerfectCamera.scale));
			float y = !scaleverticaly ? 1 : Mathf.Ceil(Screen.height / (texturesize * PixelPerfectCamera.scale));
			transform.localScale = new Vector3(x * texturesize, y * texturesize, 1);
		GetComponent<Renderer>().material.mainTextureScale = new Vector3(x ,y/1.5f, 1);




	}
}
