/*
 * Spawns the tree prefab at this position with no rotation every three seconds, the first after
 * half a second.
 */
using UnityEngine;
using System;

[Serializable]
public class EnemyTreeShooter : MonoBehaviour
{
	public Rigidbody tree;
	
	public virtual void shootTree()
	{
		Instantiate(tree, transform.position, Quaternion.identity);
	}
	
	public virtual void Start()
	{
		InvokeRepeating("shootTree", 0.5f, 3);
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void Main()
	{
	}
	
}
