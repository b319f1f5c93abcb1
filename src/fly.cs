/*
 * Controls the player bird from touch input. Each touch picks a horizontal direction and turns on
 * gravity and the flap sound, and Update turns that direction into forces, a speed cap, a tilt and
 * clamping at the screen edges. A Deadly or Player_fall trigger kills the bird: it plays sounds,
 * shakes the camera, reloads a banner through addmanager, and raises _killspeed and _blink_cam for
 * other scripts. When Spawner raises _love_mate, controls switch off and the bird glides to a
 * fixed point near the top of the screen.
 */
using System.Collections;
using UnityEngine;

public class fly : MonoBehaviour
{
    public Rigidbody2D rb;
    public float vspeed = 500;
    public float turnSpeed = 50;
    public float moveSpeed = 50;
    public float actionButton_H;
    public float actionButton_V;

    private float horizontal;
    private float vertical;

    /// <summary>
    /// speed pushes the bird sideways, and speed_v times 5 pushes it up while a touch is held.
    /// maxspeedx and maxspeedy cap the resulting velocity.
    /// </summary>
    public float speed;
    public float speed_v;
    public float maxspeedx;
    public float maxspeedy;

    public Animator _animator;
    public int flying = 2;
    /// <summary>
    /// This is the x speed at which the tilt reaches its full 20 degrees.
    /// </summary>
    public float rotcontrol;

    /// <summary>
    /// This event is raised once per touch in each frame while controls are on; cloudmov_down
    /// listens to it to start its cloud descent.
    /// </summary>
    public delegate void beautycloud();
    public static event beautycloud _beautycloud;

    public Rigidbody2D cloud;
    public float cloudspeed;
    public float middleofscreen;

    public bool enb;
    public bool killcall = true;
    public bool blinkcall = true;

    public float lasttap;
    public float taptime = 5;
    public BoxCollider2D rbcol;
    public Rigidbody2D rbrot;
    RigidbodyConstraints pos;

    /// <summary>
    /// Raised on each death while killcall is set; cloudsp listens to it to stop spawning clouds.
    /// </summary>
    public delegate void killspeed();
    public static event killspeed _killspeed;
    public delegate void blink_cam();
    /// <summary>
    /// Raised on death only when it has listeners.
    /// </summary>
    public static event blink_cam _blink_cam;

    /// <summary>
    /// Both enb_controls and enb must be true for touch handling; lovemate clears enb_controls and
    /// Dead clears enb.
    /// </summary>
    public bool enb_controls = true;
    public bool bird_is_alive = true;

    public Camerashake _camerashake;
    public Instantvelocity _otherscript;
    public Blink _blink;

    //######## Sound #######
    public AudioSource deadsound;
    public AudioSource fallingsound;
    public AudioSource flapsound;
    public AudioSource Getbigsound;
    public AudioSource Getsmallsound;
    public Camera Maincamera;
    public bool Getbigtag;
    public bool Getsmalltag;

    private AudioSource playerAS;
    private AudioSource playerhit;


    //love_meeting
    public bool enb_love_meeting;
    public Transform target;
    void Awake()
    {
        // Resets time scale to 1 each time this object loads.
        Time.timeScale = 1;
        _animator = GetComponent<Animator>();
        rb = GetComponent<Rigidbody2D>();
        rbcol = rb.gameObject.GetComponent<BoxCollider2D>();
        rbrot = rb.gameObject.GetComponent<Rigidbody2D>();

        // Find looks objects up by name, so the scene needs objects named Main Camera, DM-CGS-48,
        // gameOver, flapsound, DM-CGS-32, Getsmall and cloudbk; if one is missing, the
        // GetComponent call on it throws.
        _camerashake = GameObject.Find("Main Camera").GetComponent<Camerashake>();
        _blink = GameObject.Find("Main Camera").GetComponent<Blink>();

        // Starts the bird at x = 0, 20 units below Screen.height/(150·scale), which is the same
        // expression Update uses for the top limit. Gravity stays off until the first touch.
        rb.position = new Vector3(0, Screen.height / (150 * PixelPerfectCamera.scale)-20, -25);
        rb.gravityScale = 0;

        deadsound = GameObject.Find("DM-CGS-48").GetComponent<AudioSource>();
        // Each sound is switched off here and is played later by setting enabled to true.
        deadsound.enabled = false;

        fallingsound = GameObject.Find("gameOver").GetComponent<AudioSource>();
        fallingsound.enabled = false;

        _animator.SetInteger("Flying", 2);

        flapsound = GameObject.Find("flapsound").GetComponent<AudioSource>();
        flapsound.enabled = false;

        Getbigsound = GameObject.Find("DM-CGS-32").GetComponent<AudioSource>();
        Getbigsound.enabled = false;

        Getsmallsound = GameObject.Find("Getsmall").GetComponent<AudioSource>();
        Getsmallsound.enabled = false;

        Maincamera = GameObject.Find("Main Camera").GetComponent<Camera>();

       cloud = GameObject.Find("cloudbk").GetComponent<Rigidbody2D>();
    }

    // Start is called before the first frame update
    void Start()
    {
        Spawner._love_mate += lovemate;
    }

    void Update()
    {       
        // maxtilt stays 0 unless a direction is set this frame, so the bird levels out when no
        // touch is held.
        float maxtilt = 0;
        if (enb_controls && enb)
        {
            foreach (Touch touch in Input.touches)
            {
                // Converts the bird's position to screen pixels so it can be compared with touch
                // positions.
                Vector3 playerPos = Camera.main.WorldToScreenPoint(new Vector3(rb.position.x, rb.position.y, 5));

                // On the left half of the screen, a touch more than 200 px right of the bird means
                // move right, and anything less means move left. For example, with the bird at 300
                // px, a touch at 450 px gives -1 and a touch at 550 px gives 1.
                if (touch.position.x < Screen.width / 2)
                {
                    if (touch.position.x < (playerPos.x + 200))
                    {
                        actionButton_H = -1;
                        _animator.SetInteger("Flying", 1);
                        rb.gravityScale = .6f;
                        flapsound.enabled = true;

                        // When the touch is released, the flap sound stops looping, clipdelay
                        // disables it after 0.2 s and restores looping, and horizontal motion
                        // stops at once.
                        if (touch.phase == TouchPhase.Ended)
                        {
                            flapsound.loop = false;
                            StartCoroutine(clipdelay(.2f));
                            rb.velocity = new Vector2(0, rb.velocity.y);
                        }
                    }

                    if (touch.position.x > (playerPos.x + 200))
                    {
                        actionButton_H = 1;
                        _animator.SetInteger("Flying", 1);
                        rb.gravityScale = .6f;
                        flapsound.enabled = true;
                        if (touch.phase == TouchPhase.Ended)
                        {
                            flapsound.loop = false;
                            StartCoroutine(clipdelay(.2f));
                            rb.velocity = new Vector2(0, rb.velocity.y);
                        }
                    }

                    if(touch.position.x == playerPos.x)
                    {
                        _animator.SetInteger("Flying", 1);
                        rb.gravityScale = .6f;
                        flapsound.enabled = true;
                        if (touch.phase == TouchPhase.Ended)
                        {
                            flapsound.loop = false;
                            StartCoroutine(clipdelay(.2f));
                            rb.velocity = new Vector2(0, rb.velocity.y);
                        }
                    }              
                }

                // On the right half of the screen, a touch left of the bird gives -1, and a touch
                // above playerPos.x − 100 gives 1. A touch between those two lines matches both
                // checks, and the later one wins with 1.
                if (touch.position.x > Screen.width / 2)
                {
                    if (touch.position.x < (playerPos.x))
                    {
                        actionButton_H = -1;
                        _animator.SetInteger("Flying", 1);
                        rb.gravityScale = .6f;
                        flapsound.enabled = true;
                        if (touch.phase == TouchPhase.Ended)
                        {
                            flapsound.loop = false;
                            StartCoroutine(clipdelay(.2f));
                            rb.velocity = new Vector2(0, rb.velocity.y);
                        }
                    }

                    if ((touch.position.x + 100) > (playerPos.x))
                    {
                        actionButton_H = 1;
                        _animator.SetInteger("Flying", 1);
                        rb.gravityScale = .6f;
                        flapsound.enabled = true;
                        if (touch.phase == TouchPhase.Ended)
                        {
                            flapsound.loop = false;
                            StartCoroutine(clipdelay(.2f));
                            rb.velocity = new Vector2(0, rb.velocity.y);
                        }
                    }
                }

                // This is raised inside the touch loop, so it fires once for every touch in each
                // frame.
                if(_beautycloud != null)
                { 
                    _beautycloud();
                }
            }

            // Switches back to the falling animation once downward speed passes 10.
            if(rb.velocity.y < -10)
            {
                _animator.SetInteger("Flying", 2);
            }
            // actionButton_H is -1, 0 or 1. The horizontal force takes its sign, and the lift uses
            // its absolute value, so any held touch pushes the bird up.
            rb.AddForce(Vector2.right * speed * actionButton_H);
            rb.AddForce(Vector2.up * speed_v * 5 * Mathf.Abs(actionButton_H));

            // With no touch this frame, horizontal velocity is zeroed so the bird only rises or
            // falls.
            if (actionButton_H == 0)
            {
                rb.velocity = new Vector2(0, rb.velocity.y);
            }

            if (actionButton_H > 0)
            {
                // Tilt grows from 0 toward -20 degrees as x velocity nears rotcontrol. Lerp clamps
                // its factor to the range 0 to 1, so at half of rotcontrol the tilt is -10, and
                // beyond rotcontrol it stays at -20.
                maxtilt =Mathf.Lerp(0, -20, rb.velocity.x/rotcontrol);


                // Exceeding either limit holds each speed to its own limit.
                if (rb.velocity.x > maxspeedx || rb.velocity.y > maxspeedy)
                {
                    rb.velocity = new Vector2(Mathf.Min(rb.velocity.x, maxspeedx), Mathf.Min(rb.velocity.y, maxspeedy));
                }
            }

            if (actionButton_H < 0)
            {
                maxtilt = Mathf.Lerp(0, 20, (-rb.velocity.x/rotcontrol));

                // In the mirror case, leftward speed is held at -maxspeedx and upward speed at
                // maxspeedy, and the tilt heads toward +20.
                if (rb.velocity.x < -maxspeedx || rb.velocity.y > maxspeedy)
                {
                    rb.velocity = new Vector2(Mathf.Max(rb.velocity.x, -maxspeedx), Mathf.Min(rb.velocity.y, maxspeedy));
                }
            }
            
            // Vertical velocity is zeroed in every frame the bird sits above
            // Screen.height/(150·scale) + 5.
            if (rb.position.y > (Screen.height/ (150 * PixelPerfectCamera.scale)) + 5)
            {
                rb.velocity = new Vector2(rb.velocity.x, 0);
            }

            // Keeps x within 3 units of each side edge, taking the edge as width/(2·scale). For
            // example, width 1200 and scale 10 put the edges at ±60 and the limits at ±57.
            if (rb.position.x > (Screen.width / (2 * PixelPerfectCamera.scale) - 3))
            {
                 rb.position = new Vector2((Screen.width / (2 * PixelPerfectCamera.scale) - 3), rb.position.y);
            }

            if (rb.position.x < (3 - Screen.width / (2 * PixelPerfectCamera.scale)))
             {
                 rb.position = new Vector2((3 - Screen.width / (2 * PixelPerfectCamera.scale)), rb.position.y);
             }


             transform.rotation = Quaternion.Euler(0, 0, maxtilt);
            // actionButton_H is cleared every frame, so a direction lasts only while a touch keeps
            // setting it.
            actionButton_H = 0;
        }
        
        // This runs outside the control gate, so the glide continues after lovemate switches
        // controls off.
        if(enb_love_meeting)
        {
            float speed = 20.0f;
            float step = speed * Time.deltaTime;
            // The target sits 10 units left of the point female_birdmov heads for, at the same
            // height.
            transform.position = Vector3.MoveTowards(transform.position, new Vector3(-5 + Screen.width / (150 * PixelPerfectCamera.scale), 15 + (Screen.height / (150 * PixelPerfectCamera.scale)), -38), step);
            bird_is_alive = false;
        }
    }

    void OnTriggerEnter2D(Collider2D target)
    {
        if (target.gameObject.tag == "Deadly" || target.gameObject.tag == "Player_fall")
        {
            deadsound.enabled = true;
            Dead();
            // The falling sound starts 0.4 s after the death sound.
            StartCoroutine(fallingsounddelay(0.4f));
            _camerashake.ShakeCamera(2f, .2f);
            // Runs the banner sequence through the addmanager singleton: destroy, request a new
            // banner, then show it.
            addmanager.Instance.destroybanner();
            addmanager.Instance.destroybanner();
            addmanager.Instance.RequestBanner();
            addmanager.Instance.showbanner();

            if (killcall)
            {
                _killspeed();
            }

            if (_blink_cam != null)
            {
                _blink_cam();
            }
        }

        // Growth runs on two timers. Scale jumps to 1.5 now, settles to 1.2 after 0.1 s, and
        // returns to 1 after 2.5 s, when the shrink sound is enabled and the grow sound disabled.
        if (target.gameObject.tag == "Getbig")
        {
            Getbigsound.enabled = true;
            rb.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
            StartCoroutine(Intialbig(.1f));
            StartCoroutine(big(2.5f));
            // Disabling the shrink sound here lets big enable it again from off when the bird
            // shrinks.
            Getsmallsound.enabled = false;   
        }
    }

    /// <summary>
    /// Puts the bird into its fall. Controls go off through enb, velocity is zeroed, gravity rises
    /// to 7 with no drag for a fast drop, the collider is disabled so nothing stops the fall, and
    /// rotation is frozen.
    /// </summary>
    void Dead()
    {
        enb = false;
        _animator.SetInteger("Flying", 3);
        rb.velocity = new Vector2(0, 0);
        rb.gravityScale = 7;
        rb.drag = 0;
        rbcol.enabled = false;
        rbrot.freezeRotation = true;

        if(flapsound.enabled)
        {
            flapsound.enabled = false;
        }
    }

    IEnumerator fallingsounddelay(float Waittime)
    {
        yield return new WaitForSeconds(Waittime);
        fallingsound.enabled = true;
    }

    IEnumerator clipdelay(float Waittime)
    {
        yield return new WaitForSeconds(Waittime);
        flapsound.enabled = false;
        flapsound.loop = true;
    }

    IEnumerator Intialbig(float Waittime)
    {
        yield return new WaitForSeconds(Waittime);
        rb.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
    }

    IEnumerator big(float Waittime)
    {
        yield return new WaitForSeconds(Waittime);
        Getsmallsound.enabled = true;
        rb.transform.localScale = new Vector3(1f, 1f, 1f);
        Getbigsound.enabled = false;
    }

    /// <summary>
    /// Hands the bird over to the scripted glide. It stops input, sound, collisions and physics
    /// motion, levels the rotation, then sets enb_love_meeting so Update moves the bird. Each
    /// reference is null-checked, and the handler unsubscribes after the first raise.
    /// </summary>
    void lovemate()
    {
        enb_controls = false;

        if (flapsound != null)
        {
           flapsound.enabled = false;
        }

        if (rbcol != null)
        {
          rbcol.enabled = false;          
        }
        if (rb != null)
        {
           rb.gravityScale = 0;
           rb.transform.rotation = Quaternion.Euler(0, 0, 0);
           rb.velocity = new Vector2(0,0);
        }

        if (_animator != null)
        {
          _animator.SetInteger("Flying",2);
        }
        print("check");
        enb_love_meeting = true;
        Spawner._love_mate -= lovemate;
    }

    void OnDestroy()
    {
        Spawner._love_mate -= lovemate;
    }
}
