/*
 * Moves a player projectile right at rockSpeed units per second and reacts to trigger contacts by
 * tag. Aliens of all three tags, bombs and rockets each add a point to the shared playerController
 * score and are destroyed together with the projectile; bombs and rockets also play the explosion
 * sound. A boss takes one from the shared boss lives per hit and is only destroyed when that count
 * reaches zero. Leaving every camera's view also destroys the projectile.
 */
using UnityEngine;
using System;

[Serializable]
public class PlayerRockController : MonoBehaviour
{
	public int rockSpeed;
	
	public virtual void Start()
	{
	}
	
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "alien")
		{
			playerController.score++;
			// An extra life is granted on each score that is a multiple of ten, for example going
			// from 29 to 30.
			var mod = playerController.score % 10;
			if (mod == 0)
			{
				playerController.lives++;
			}
			Destroy(other.gameObject);
			Destroy(gameObject);
		}
		if (other.gameObject.tag == "bomb")
		{
			playerController.explosionSound.Play();
			playerController.score++;
			var mod = playerController.score % 10;
			if (mod == 0)
			{
				playerController.lives++;
			}
			Destroy(other.gameObject);
			Destroy(gameObject);
		}
		if (other.gameObject.tag == "rocket")
		{
			playerController.explosionSound.Play();
			playerController.score++;
			var mod = playerController.score % 10;
			if (mod == 0)
			{
				playerController.lives++;
			}
			Destroy(other.gameObject);
			Destroy(gameObject);
		}
		if (other.gameObject.tag == "boss")
		{
			playerController.score++;
			var mod = playerController.score % 10;
			if (mod == 0)
			{
				playerController.lives++;
			}
			// The boss survives until this shared counter, set to 6 when it spawns, is brought
			// down to 0.
			BossGeneratorScript.lives--;
			if (BossGeneratorScript.lives == 0)
			{
				Destroy(other.gameObject);
			}
			Destroy(gameObject);
		}
		if (other.gameObject.tag == "alien2")
		{
			playerController.score++;
			var mod = playerController.score % 10;
			if (mod == 0)
			{
				playerController.lives++;
			}
			Destroy(other.gameObject);
			Destroy(gameObject);
		}
		if (other.gameObject.tag == "alien3")
		{
			playerController.score++;
			var mod = playerController.score % 10;
			if (mod == 0)
			{
				playerController.lives++;
			}
			Destroy(other.gameObject);
			Destroy(gameObject);
		}
	}
	
	public virtual void OnBecameInvisible()
	{
		Destroy(gameObject);
	}
	
	public virtual void Update()
	{
		transform.Translate(Vector3.right * rockSpeed * Time.deltaTime);
	}
	
	public virtual void Main()
	{
	}
	
}
