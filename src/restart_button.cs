using UnityEngine;
using UnityEngine.SceneManagement;



public class restart_button :MonoBehaviour
{

    public void onclick() {
        // Restarts the run by loading the game scene again, as the Replay button does.
        SceneManager.LoadScene(2);
    }

}
