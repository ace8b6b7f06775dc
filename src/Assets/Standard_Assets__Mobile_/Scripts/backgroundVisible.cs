/*
 * When no camera renders this object any longer, moves it to the world x of the screen's right
 * edge and keeps its y and z.
 */
using UnityEngine;
using System;

[Serializable]
public class backgroundVisible : MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void OnBecameInvisible()
	{
		Vector3 position = transform.position;
		position.x = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, 0, 0)).x;
		transform.position = position;
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void Main()
	{
	}
	
}
