/*
 * Loads the scene at build index 2 when onclick runs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class reply_button : MonoBehaviour
{
    public void onclick() {
        SceneManager.LoadScene(2);
    }

}
