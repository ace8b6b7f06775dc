/*
 * Spawns a powerup prefab copy every 20 seconds, the first 20 seconds after Start, at a fixed
 * height and depth.
 */
using UnityEngine;
[System.Serializable]
public class powerUpGenerator : MonoBehaviour
{
	public GameObject powerup;
	public bool isgrounded;
	public float speed;
	
	public virtual void  createPowerUp ()
	{
		float xposition = 0.0f;
		float yposition = 0.0f;
		// Keyed to the camera's x, so each spawn lands 10 units right of wherever the camera
		// currently is.
		xposition = Camera.main.transform.position.x + 10;
		yposition = -2.4f;
		
		Instantiate (powerup, new Vector3(xposition, yposition, 19), Quaternion.identity);
	
	}
	
	public virtual void  Start ()
	{
		InvokeRepeating ("createPowerUp", 20f, 20f);
		
	}
	
	public virtual void  Update ()
	{	
	}
}
