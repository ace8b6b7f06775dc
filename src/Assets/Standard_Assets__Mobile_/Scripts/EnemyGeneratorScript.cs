/*
 * Every 4 seconds after a 4-second delay, spawns the alien prefab 3 units right of the main camera
 * and plays the spawn sound, while the generator drifts left at 5 units per second.
 */
using UnityEngine;
using System;

[Serializable]
public class EnemyGeneratorScript : MonoBehaviour
{
	public GameObject alien;
	public bool isgrounded;
	public AudioSource alienSpawn;
	
	public virtual void createAlien()
	{
		float xpos = Camera.main.transform.position.x + 3;
		float ypos = -3.7f;
		Instantiate(alien, new Vector3(xpos, ypos, 19), Quaternion.identity);
		alienSpawn.Play();
	}
	
	public virtual void Start()
	{
		InvokeRepeating("createAlien", 4, 4);
	}
	
	public virtual void Update()
	{
		transform.Translate(Vector3.left * 5 * Time.deltaTime);
	}
	
	public virtual void Main()
	{
	}
	
}
