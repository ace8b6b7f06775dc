/*
 * Spawns the fireball prefab at this position every ten seconds, the first after half a second.
 */
using UnityEngine;
using System;

[Serializable]
public class FireBallShooter : MonoBehaviour
{
	public Rigidbody fireball;
	
	public virtual void shootFireball()
	{
		Instantiate(fireball, transform.position, Quaternion.identity);
	}
	
	public virtual void Start()
	{
		// InvokeRepeating finds the method by name, so this string must match shootFireball
		// exactly.
		InvokeRepeating("shootFireball", 0.5f, 10);
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void Main()
	{
	}
	
}
