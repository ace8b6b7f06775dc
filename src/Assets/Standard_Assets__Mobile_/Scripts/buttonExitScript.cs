/*
 * Quits the application when this object's collider is clicked.
 */
using UnityEngine;
using System;

[Serializable]
public class buttonExitScript : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		Application.Quit();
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
