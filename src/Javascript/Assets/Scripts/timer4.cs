/*
 * Counts the static timer down from 50 by frame time, clamps it at 0 and then reloads scene 0.
 * Below 10 seconds, OnGUI shows the remaining time in red, rounded by "0" formatting, so 9.6 reads
 * as 10.
 */
using UnityEngine;
[System.Serializable]
public class timer4 : MonoBehaviour
{
	static public float timer = 50.0f;
	public bool countdown10;
	public GUISkin textStyle = null;
	public AudioSource timerSound = null;
		
	
	public virtual void  Update ()
	{
		countdown10 = false;
		timer = timer - Time.deltaTime;
		if (timer <= 0)
				timer = 0;
		if (timer == 0) {
			Application.LoadLevel (0);
		}
		
		if (timer <= 10) {
			countdown10 = true;
		}
	}
	
	public virtual void  OnGUI ()
	{
		GUIStyle style = new GUIStyle ();
		style.fontSize = 30;
		style.normal.textColor = Color.red;
		if (countdown10) {
			GUI.Label (new Rect (600, 80, 200, 80), "Time Left" + timer.ToString("0"), style);
		}
	}
}
