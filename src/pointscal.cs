/*
 * Counts the score from 2D trigger hits and keeps a saved best score. Points-tagged triggers add
 * one and Star_points add two; each hit updates the count text, briefly enables the matching sound
 * source, and raises and saves the best when the count passes it. The best text starts hidden and
 * is only refreshed here while enb is set.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class pointscal : MonoBehaviour
{
    public float count;
    public float HPoints;
    public Text counttext;
    public Text Hscore;
    AudioSource pointssound;
    AudioSource pointssoundstar;
    public bool enb;
    public addmanager addM;

    // Use this for initialization
    void Start()
    {
        counttext = GameObject.Find("CountText").GetComponent<Text>();
        Hscore = GameObject.Find("Hscore").GetComponent<Text>();
        Hscore.enabled = false;

        pointssound = GameObject.Find("points_sound").GetComponent<AudioSource>();
        pointssound.enabled = false;

        pointssoundstar= GameObject.Find("starpoints").GetComponent<AudioSource>();
        pointssoundstar.enabled = false;

        count = 0;
        // GetFloat returns 0 when BestTime has never been saved, so the first scored point becomes
        // the best.
        HPoints = PlayerPrefs.GetFloat("BestTime");
        Hscore.text = "" + HPoints;

    }

    void OnTriggerEnter2D(Collider2D target)
    {
        if (target.gameObject.tag == "Points")
        {
            count = count + 1;

            pointssound.enabled = true;
            // The source stays enabled for 0.4 seconds, then the coroutine turns it off again.
            StartCoroutine(pointsounddelay(0.4f));

            counttext.text = "" + count;
            // Example: with best 5, reaching 6 stores 6 under BestTime at once, during the run.
            if (count > HPoints)
            {
                HPoints = count;
                PlayerPrefs.SetFloat("BestTime", HPoints);
            }

            if (enb)
            {
                Hscore.text = "" + HPoints;
            }

        }

        else if (target.gameObject.tag == "Star_points")
        {
            // A star adds two, so the count can jump past the best, e.g. from 4 to 6 with best 5.
            count = count + 2;

            pointssoundstar.enabled = true;
            StartCoroutine(starsounddelay(0.4f));

            counttext.text = "" + count;
            if (count > HPoints)
            {
                HPoints = count;
                PlayerPrefs.SetFloat("BestTime", HPoints);
            }

            if (enb)
            {
                Hscore.text = "" + HPoints;
            }

        }

    }

    IEnumerator pointsounddelay(float Waittime)
    {
        yield return new WaitForSeconds(Waittime);
        pointssound.enabled = false;
    }

    IEnumerator starsounddelay(float Waittime)
    {
        yield return new WaitForSeconds(Waittime);
        pointssoundstar.enabled = false;
    }
}
