/*
 * Scrolls the camera right, speeding up each frame while the right arrow is held and dropping back
 * to 1 on release.
 */
using UnityEngine;
using System;

[Serializable]
public class cameraController : MonoBehaviour
{
	public int cameraspeed;
	public float acceleration;
	
	public virtual void Start()
	{
		cameraspeed = 1;
	}
	
	public virtual void Update()
	{
		if (Input.GetKey(KeyCode.RightArrow))
		{
			// The cast truncates, so 1 + 2.7 gives 3, and an acceleration below 1 never raises the
			// speed.
			cameraspeed = (int)(cameraspeed + acceleration);
		}
		else
		{
			cameraspeed = 1;
		}
		transform.Translate(Vector3.right * cameraspeed * Time.deltaTime);
	}
	
	public virtual void Main()
	{
	}
	
}
