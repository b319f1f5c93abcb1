/*
 * Opens a fixed store page URL when the button calls onclick.
 */
using UnityEngine;

public class rateapp : MonoBehaviour
{
    public void onclick() 
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.obbenex.cuckoobird");
    }
}
