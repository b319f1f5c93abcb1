/*
 * Restart gives the SpriteRenderer a random entry of sprites. An empty array fails on indexing.
 */
using UnityEngine;


public class Obstacle : MonoBehaviour {
	public Sprite [] sprites;

	public void Restart () {

		SpriteRenderer renderer = GetComponent<SpriteRenderer>();
		renderer.sprite = sprites[Random.Range(0, sprites.Length)];

	}
	public void Shutdown () {

	}
}
