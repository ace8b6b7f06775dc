/*
 * Moves a dart left each frame and, when it touches an object tagged Player, plays both hit
 * sounds, takes one life, spawns an explosion and removes itself.
 */
using UnityEngine;
using System;

[Serializable]
public class EnemyDartController : MonoBehaviour
{
	public Rigidbody explosion;
	public int speedOfDart;
	
	public virtual void OnBecameInvisible()
	{
		Destroy(gameObject);
	}
	
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			playerController.ouch.Play();
			playerController.explosionSound.Play();
			playerController.lives--;
			Instantiate(explosion, transform.position, transform.rotation);
			Destroy(gameObject);
		}
	}
	
	public virtual void Update()
	{
		// Speed is in units per second, and scaling by frame time keeps it the same at any frame
		// rate.
		transform.Translate(Vector3.left * speedOfDart * Time.deltaTime);
	}
	
	public virtual void Main()
	{
	}
	
}
