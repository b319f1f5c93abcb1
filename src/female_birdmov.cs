/*
 * Once Spawner raises _love_mate, moves this bird toward a point near the top of the screen and
 * enables the shared flap sound. The sound is disabled again when fe_cuckoo reaches that point.
 */
using UnityEngine;

public class female_birdmov : MonoBehaviour
{
    public bool female_birdi_love;
    AudioSource flapsound2;
    private void Awake()
    {
        // Find runs in Awake, so the scene needs an object named flapsound; fly looks up the same
        // AudioSource.
        flapsound2 = GameObject.Find("flapsound").GetComponent<AudioSource>();
    }
    public GameObject fe_cuckoo;
    // Start is called before the first frame update
    void Start()
    {
        Spawner._love_mate += lovemate_female;
    }

    // Update is called once per frame
    void Update()
    {
       if(female_birdi_love)
        {
            float speed = 20.0f;
            float step = speed * Time.deltaTime;
            // The target x is 5 + Screen.width/(150·scale); at width 1500 and scale 2 that gives 5
            // + 5 = 10. MoveTowards moves at most 20 units per second and stops exactly on the
            // target.
            transform.position = Vector3.MoveTowards(transform.position, new Vector3(5 + Screen.width / (150 * PixelPerfectCamera.scale), 15 + (Screen.height / (150 * PixelPerfectCamera.scale)), -38), step);

            // Vector3 == compares within a small tolerance, and MoveTowards lands exactly on the
            // target once it is within one step.
            if (fe_cuckoo.transform.position == new Vector3(5 + Screen.width / (150 * PixelPerfectCamera.scale), 15 + (Screen.height / (150 * PixelPerfectCamera.scale)), -38))
            {
                flapsound2.enabled = false;
            }
        }
    }

    void lovemate_female()
    {
        if (flapsound2 != null)
        {
            flapsound2.enabled = true;
        }       
        female_birdi_love = true;
        Spawner._love_mate -= lovemate_female;
    }

    void OnDestroy()
    {
        Spawner._love_mate -= lovemate_female;
    }
}
