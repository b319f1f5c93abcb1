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

			// Each frame spent moving right schedules a switch to left after Right_dis seconds,
			// and likewise for left.
			StartCoroutine(RightM(Right_dis));
		}

		if (Left) {
			Grashop.transform.Translate(Vector2.left * Time.deltaTime * 20);
			
			StartCoroutine(LeftM(Left_dis));
		}

	}

	IEnumerator RightM(float Waittime)
	{
		yield return new WaitForSeconds(Waittime);
		
		// Both flags are set together, so only one direction moves at a time.
		Right = false;
		Left = true;
	}

	IEnumerator LeftM(float Waittime)
	{
		yield return new WaitForSeconds(Waittime);
		Right = true;
		Left = false;
	}

}
