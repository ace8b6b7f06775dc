/*
 * Spawns the boss prefab 6 units right of the main camera every 10 seconds after a 4-second delay.
 * Each spawn resets the static lives counter to 6, and projectile controllers lower it on each
 * boss hit.
 */
using UnityEngine;
using System;

[Serializable]
public class BossGeneratorScript : MonoBehaviour
{
	public GameObject boss;
	public bool isgrounded;
	public AudioSource alienSpawn;
	public static int lives;
	
	public virtual void createBoss()
	{
		float xpos = Camera.main.transform.position.x + 6;
		float ypos = -3.5f;
		Instantiate(boss, new Vector3(xpos, ypos, 19), Quaternion.identity);
		lives = 6;
	}
	
	public virtual void Start()
	{
		InvokeRepeating("createBoss", 4, 10);
		lives = 6;
	}
	
	public virtual void Update()
	{
		transform.Translate(Vector3.left * 5 * Time.deltaTime);
	}
	
	public virtual void Main()
	{
	}
	
}
