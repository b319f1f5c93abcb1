/*
 * Fades a full-screen fadeOutTexture overlay. Alpha moves by fadeSpeed per second in fadeDir and
 * stays within 0 to 1. Starting opaque with direction -1, it clears in 1.25 s at speed 0.8.
 */
using UnityEngine;

public class Fading : MonoBehaviour
{
    public Texture2D fadeOutTexture;
    public float fadeSpeed = 0.8f;

    private int drawDepth = -100;
    private float alpha = 1.0f;
    private int fadeDir = -1;
	
	
 
    void OnGUI()
    {
        alpha += fadeDir * fadeSpeed * Time.deltaTime;
        alpha = Mathf.Clamp01(alpha);

        GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, alpha);
        GUI.depth = drawDepth;
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeOutTexture);
    }
    /// <summary>
    /// Direction 1 fades the overlay in and -1 fades it out. Returns fadeSpeed.
    /// </summary>
    public float BeginFade(int direction)
    {
        fadeDir = direction;
        return (fadeSpeed);
    }
    void OnLevelLoaded()
    {
        BeginFade(-1);
    }
}
