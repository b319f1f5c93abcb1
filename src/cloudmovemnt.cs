using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Swings a cloud right and left at 20 units per second, switching after the set wait times.
/// </summary>
public class cloudmovemnt : MonoBehaviour
{
    public GameObject cloud;
    public float Speed;
    public float Right_dis;
    public float Left_dis;
    public bool Left;
    public bool Right = true;
    private bool go = true;
    // Start is called before the first frame update
    void Start()
    {
        Right = true;        
        }

    // Update is called once per frame
    void Update()
    {
        if (Right)
        {
            cloud.transform.Translate(Vector2.right * Time.deltaTime * 20f);
            // Only the first frame of the swing starts the switch, Right_dis seconds later; go holds
            // back the rest until it comes.
            if (go)
            {
                go = false;
                StartCoroutine(RightM(Right_dis));
            }
        }
        
        if (Left)
        {
            cloud.transform.Translate(Vector2.left * Time.deltaTime* 20f);
            if (go)
            {
                go = false;
                StartCoroutine(LeftM(Left_dis));
            }
        }
    }

   IEnumerator RightM(float Waittime)
    {
        yield return new WaitForSeconds(Waittime);
        Right = false;
        Left = true;
        go = true;
    }

    IEnumerator LeftM(float Waittime)
    {
        yield return new WaitForSeconds(Waittime);
        Right = true;
        Left = false;
        go = true;
    }
}
