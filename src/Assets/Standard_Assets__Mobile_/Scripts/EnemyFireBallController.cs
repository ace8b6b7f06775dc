/*
 * Handles fireball flight and hits the same way the dart does, moving left at speedOfFireBall
 * units per second.
 */
using UnityEngine;
using System;

[Serializable]
public class EnemyFireBallController : MonoBehaviour
{
	public Rigidbody explosion;
	public int speedOfFireBall;
	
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
			// Destroy takes effect at the end of the frame, so the Instantiate below still reads
			// this object's position.
			Destroy(gameObject);
			Instantiate(explosion, transform.position, transform.rotation);
		}
	}
	
	public virtual void Update()
	{
		transform.Translate(Vector3.left * speedOfFireBall * Time.deltaTime);
	}
	
	public virtual void Main()
	{
	}
	
}
