/*
 * Draws the Getready texture over the whole screen, scaled to fit, while GUIenb is true.
 */
using UnityEngine;

public class logo_postion: MonoBehaviour
{

	public Texture2D Getready;


	public bool GUIenb = true;

	public void OnGUI()
	{
		
		if (GUIenb)		
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), Getready, ScaleMode.ScaleToFit, true);
	
		
	
	}

}
