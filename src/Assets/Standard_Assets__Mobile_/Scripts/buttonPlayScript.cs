/*
 * On click, loads build index 1 and resets the shared score and both timers to 50.
 */
using UnityEngine;
using System;

[Serializable]
public class buttonPlayScript : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		// Loading does not end this method, so the resets below still run.
		Application.LoadLevel(1);
		playerController.score = 0;
		Timer3.timer = 50f;
		timer4.timer = 50f;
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
