using UnityEngine;
using System.Collections;

public class Grashop_mov : MonoBehaviour {
	public GameObject Grashop;
	public float Speed;
	public float Right_dis;
	public float Left_dis;
	public bool Right;
	public bool Left;
	public Vector3 startpos;
	public Vector3 newpost;
	public bool go =true;
	// Use this for initialization
	void Start () {
		Right = true;
		
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Right) {

			Grashop.transform.Translate(Vector2.right * Time.deltaTime * 20);

			// The first frame of moving right schedules one switch to left after Right_dis seconds,
			// and likewise for left; go holds back the rest until the switch.
			if (go) {
				go = false;
				StartCoroutine(RightM(Right_dis));
			}
		}

		if (Left) {
			Grashop.transform.Translate(Vector2.left * Time.deltaTime * 20);
			
			if (go) {
				go = false;
				StartCoroutine(LeftM(Left_dis));
			}
		}

	}

	IEnumerator RightM(float Waittime)
	{
		yield return new WaitForSeconds(Waittime);
		
		// Both flags are set together, so only one direction moves at a time.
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
