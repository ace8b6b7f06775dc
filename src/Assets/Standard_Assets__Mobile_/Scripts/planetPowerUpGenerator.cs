/*
 * Every 40 seconds, starting 40 seconds after Start, places the powerup rigidbody prefab 10 units
 * right of the main camera at height -2.4.
 */
using UnityEngine;
using System;

[Serializable]
public class planetPowerUpGenerator : MonoBehaviour
{
	public Rigidbody powerup;
	public float speed;
	
	public virtual void createPowerUp()
	{
		float xpos = Camera.main.transform.position.x + 10;
		float ypos = -2.4f;
		Instantiate(powerup, new Vector3(xpos, ypos, 19), Quaternion.identity);
	}
	
	public virtual void Start()
	{
		InvokeRepeating("createPowerUp", 40, 40);
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void Main()
	{
	}
	
}
