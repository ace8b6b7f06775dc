/*
 * Removes an explosion object once no camera can see it any longer.
 */
using UnityEngine;
using System;

[Serializable]
public class explosionController : MonoBehaviour
{
	public virtual void OnBecameInvisible()
	{
		Destroy(gameObject);
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void Main()
	{
	}
	
}
