/*
 * Draws the current playerController.score as a large blue label near the top of the screen on
 * every GUI pass.
 */
using UnityEngine;
using System;

[Serializable]
public class ShowHighscoreScript : MonoBehaviour
{
	public GUISkin textStyle;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnGUI()
	{
		GUI.skin = textStyle;
		var guiStyle = new GUIStyle();
		guiStyle.fontSize = 50;
		guiStyle.normal.textColor=Color.blue;
		// The rectangle is in screen pixels from the top-left corner.
		GUI.Label(new Rect(450, 10, 150, 50), "HighScore: " + playerController.score, guiStyle);
	}
	
	public virtual void Main()
	{
	}
	
}
