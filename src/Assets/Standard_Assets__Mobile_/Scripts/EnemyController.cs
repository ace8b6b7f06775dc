/*
 * Destroys its game object as soon as no camera renders it any longer, so enemies that scroll off
 * screen do not accumulate.
 */
using UnityEngine;
using System;

[Serializable]
public class EnemyController : MonoBehaviour
{
	public static int health;
	public Texture health3;
	
	public virtual void OnBecameInvisible()
	{
		Destroy(gameObject);
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void Main()
	{
		xpos = Camera.main.transform.position.x;
		ypos = -3.7f;
	}
	
	public float xpos;
	public float ypos;
}
