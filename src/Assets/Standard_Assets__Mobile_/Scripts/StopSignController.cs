/*
 * Moves a stop sign left, and on touching the Player it plays the hurt sound, takes one life
 * without an explosion, and removes itself.
 */
using UnityEngine;
using System;

[Serializable]
public class StopSignController : MonoBehaviour
{
	public int speedOfStopSign;
	
	public virtual void OnBecameInvisible()
	{
		// Objects that leave every camera's view are destroyed.
		Destroy(gameObject);
	}
	
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			playerController.ouch.Play();
			playerController.lives--;
			Destroy(gameObject);
		}
	}
	
	public virtual void Update()
	{
		transform.Translate(Vector3.left * speedOfStopSign * Time.deltaTime);
	}
	
	public virtual void Main()
	{
	}
	
}
