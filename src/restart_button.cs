using UnityEngine;



public class restart_button :MonoBehaviour
{

    public void onclick() {
    }

}
