/*
 * Moves a Rigidbody2D leftward at a fixed speed with cosine bobbing, tilts it by its vertical
 * speed, and enables a shared flap sound while it rises.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class flappy : MonoBehaviour
{
    public Rigidbody2D flappybird;
    public float flyspeed;
    public float forwardspeed;
    private AudioSource flapbird_sound;
    public float maxspeed;
    private float duration = 0.2f;

    void Awake()
    {
        flapbird_sound = GameObject.Find("flapbird_sound").GetComponent<AudioSource>();
        flapbird_sound.enabled = false;
    }

    void Start()
    {
        flappybird = GetComponent<Rigidbody2D>();
    }

    void Update()
    {

        // Vertical speed is 2*flyspeed + 60*cos(t/0.2), swinging ±60 around 2*flyspeed about every
        // 1.26 seconds. With flyspeed 0 it starts at 60.
        float currentspeed = flyspeed + (flyspeed + 60 * (Mathf.Cos(Time.time / duration)));
        flappybird.velocity = new Vector2(-forwardspeed, currentspeed);
        float tilt = 0;
        if (flappybird.velocity.y < 0)
        {
            // Lerp clamps its fraction, so falling at or beyond maxspeed tilts the full 60
            // degrees.
            tilt = Mathf.Lerp(0, 60, -flappybird.velocity.y / maxspeed);
        }
        transform.rotation = Quaternion.Euler(0, 0, tilt);

        if (flappybird.velocity.y > 0)
        {
            tilt = Mathf.Lerp(0, -30, flappybird.velocity.y / maxspeed);
            flapbird_sound.enabled = true;
            // A new coroutine starts on every rising frame, and each one disables the sound 0.4
            // seconds later.
            StartCoroutine(disbale_flappysound(0.4f));
        }
        transform.rotation = Quaternion.Euler(0, 0, tilt);
    }
    IEnumerator disbale_flappysound(float Waittime) {
        yield return new WaitForSeconds(Waittime);
        flapbird_sound.enabled = false;
    }

}
