using UnityEngine;

/// <summary>
/// Puts this mesh on the "fog" sorting layer so it draws with sprites.
/// </summary>
public class layersorting : MonoBehaviour
{
    public MeshRenderer rend;
    // Start is called before the first frame update
    void Start()
    {
        rend.sortingLayerName = "fog";
        rend.sortingOrder = 0;
    }
}
