using UnityEngine;
using System.Collections;

/// <summary>
/// Moves the camera by random offsets up to power for duration seconds of scaled time, then puts it
/// back where it was.
/// </summary>
public class Camerashake : MonoBehaviour {

	public void ShakeCamera (float power, float duration) {
		StartCoroutine(Shake(power, duration));
	}

	IEnumerator Shake (float power, float duration) {
		Vector3 start = transform.localPosition;
		float elapsed = 0;
		while (elapsed < duration) {
			transform.localPosition = start + new Vector3(Random.Range(-power, power), Random.Range(-power, power), 0);
			elapsed += Time.deltaTime;
			yield return null;
		}
		transform.localPosition = start;
	}
}
