/*
 * Spawns the dart prefab at this position with no rotation every ten seconds, the first after half
 * a second.
 */
using UnityEngine;
using System;

[Serializable]
public class dartShooter : MonoBehaviour
{
	public Rigidbody dart;
	
	public virtual void shootDart()
	{
		Instantiate(dart, transform.position, Quaternion.identity);
	}
	
	public virtual void Start()
	{
		InvokeRepeating("shootDart", 0.5f, 10);
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void Main()
	{
	}
	
}
