/*
 * Counts down 50 seconds of game time, loads scene index 3 when it reaches zero, and shows the
 * remaining whole seconds in red during the last 10 seconds.
 */
using UnityEngine;
using System;

[Serializable]
public class Timer2 : MonoBehaviour
{
	public float timer;
	public bool countdown10;
	public GUISkin textStyle;
	
	public Timer2()
	{
		timer = 50f;
	}
	
	public virtual void Update()
	{
		countdown10 = false;
		timer -= Time.deltaTime;
		// Clamping to exactly 0 lets the equality test below fire, since subtracting frame time
		// would usually overshoot zero.
		if (timer<=0)
		{
			timer = 0;
		}
		if (timer == 0)
		{
			Application.LoadLevel(3);
		}
		if (timer <= 10)
		{
			countdown10 = true;
		}
	}
	
	public virtual void OnGUI()
	{
		var guiStyle = new GUIStyle();
		guiStyle.fontSize = 30;
		guiStyle.normal.textColor=Color.red;
		if (countdown10)
		{
			GUI.Label(new Rect(600, 80, 200, 80), "Time Left" + timer.ToString("0"), guiStyle);
		}
	}
	
	public virtual void Main()
	{
	}
	
}
