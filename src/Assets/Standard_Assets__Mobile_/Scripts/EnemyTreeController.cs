/*
 * Moves a tree obstacle left, and on touching the Player it costs a life, reloads build index 0
 * when lives reach exactly zero, then explodes.
 */
using UnityEngine;
using System;

[Serializable]
public class EnemyTreeController : MonoBehaviour
{
	public Rigidbody explosion;
	public int speedOfTree;
	
	public virtual void OnBecameInvisible()
	{
		Destroy(gameObject);
	}
	
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			playerController.lives--;
			playerController.ouch.Play();
			if (playerController.lives == 0)
			{
				// LoadLevel does not end this method, so the explosion, sound and Destroy below
				// still run.
				Application.LoadLevel(0);
			}
			Instantiate(explosion, transform.position, transform.rotation);
			playerController.explosionSound.Play();
			Destroy(gameObject);
		}
	}
	
	public virtual void Update()
	{
		transform.Translate(Vector3.left * speedOfTree * Time.deltaTime);
	}
	
	public virtual void Main()
	{
	}
	
}
