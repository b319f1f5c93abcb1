/*
 * On start, draws the mesh in the sun sorting layer at order zero.
 */
using UnityEngine;

public class layersorting_bk_clouds : MonoBehaviour
{
    public MeshRenderer rend;

    void Start()
    {
        rend.sortingLayerName = "sun";
        rend.sortingOrder = 0;
    }


}
