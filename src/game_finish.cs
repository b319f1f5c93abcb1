/*
 * Builds the end-of-game screen. Awake finds the replay and rating canvases, the finish sound, the
 * count text and the heart and congrats images by name, and hides them all. When Spawner raises
 * _game_ending_grap, the count text is hidden and the sound, heart and congrats appear, with the
 * two canvases following 2.5 seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class game_finish : MonoBehaviour
{
    public Canvas Replay;
    Text counttext;
    public Canvas Rate;
    public Image Heart;
    public Image Cong;

    AudioSource gamefinish;
    private void Awake()
    {
        Replay = GameObject.Find("Canvas2").GetComponent<Canvas>();
        gamefinish = GameObject.Find("finishaudio").GetComponent<AudioSource>();
        gamefinish.enabled = false;
        Replay.enabled = false;

        counttext = GameObject.Find("CountText").GetComponent<Text>();
        Heart = GameObject.Find("Heart").GetComponent<Image>();
        Heart.enabled = false;

        Rate = GameObject.Find("Canvas3").GetComponent<Canvas>();
        Rate.enabled = false;

        Cong = GameObject.Find("congrats").GetComponent<Image>();
        Cong.enabled = false;
    }

    // Start is called before the first frame update
    void Start()
    {
        // Unlike the other listeners, this handler never unsubscribes itself, so each raise
        // repeats the sequence and starts another timer.
        Spawner._game_ending_grap += active_finish;
    }

    void active_finish()
    {
        if(counttext != null)
        {
            counttext.enabled = false;
        }
        if (gamefinish != null)
        {
            gamefinish.enabled = true;
        }

        if (Heart != null)
        {
            Heart.enabled = true;
        }

        // The delayed canvases are scheduled only when Cong was found, so without it Replay and
        // Rate stay hidden.
        if (Cong != null)
        {
            Cong.enabled = true;
            StartCoroutine(replaybutton(2.5f));
        }
        
    }

    IEnumerator replaybutton(float Waittime)
    {
        yield return new WaitForSeconds(Waittime);
        if (Replay != null)
        {
            Replay.enabled = true;
        }

        if (Rate != null)
        {
            Rate.enabled = true;
        }
    }

    void OnDestroy()
    {
        Spawner._game_ending_grap -= active_finish;
    }
}
