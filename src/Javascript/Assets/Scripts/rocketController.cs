/*
 * Every 10 seconds, the first 10 seconds after Start, spawns the rocket prefab high above this
 * object's x and plays the rocket sound.
 */
using UnityEngine;
[System.Serializable]
public class rocketController : MonoBehaviour
{
	public Rigidbody rocket;
	public AudioSource rocketSound;
	
	public virtual void  createRocket ()
	{
		
		float xposition = 0.0f;
		float yposition = 0.0f;
		
		yposition = 8;
		// With int arguments Random.Range excludes the max, so the offset is a whole number from
		// -4 to 3.
		xposition = Random.Range(-4,4);
		xposition += transform.position.x;
		Instantiate (rocket, new Vector3(xposition, yposition, 19), Quaternion.identity);
		rocketSound.Play ();
	}
	
	public virtual void  Start ()
	{
		InvokeRepeating ("createRocket", 10f, 10f);
		
	}
	
	public virtual void  Update ()
	{
	}
	
	public virtual void  Main ()
	{
		Vector3 position = transform.position;
		position.x = transform.parent.position.x;
		transform.position = position;
	}
}
