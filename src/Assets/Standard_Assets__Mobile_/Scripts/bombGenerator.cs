/*
 * Every 10 seconds after a 10-second delay, drops the bomb prefab from height 8 at a whole-number
 * offset from -4 to 3 around the generator's x and plays the drop sound.
 */
using UnityEngine;
using System;

[Serializable]
public class bombGenerator : MonoBehaviour
{
	public Rigidbody bomb;
	public AudioSource bombDrop;
	
	public virtual void createBomb()
	{
		float ypos = 8;
		float xpos = UnityEngine.Random.Range(-4, 4);
		xpos += transform.position.x;
		Instantiate(bomb, new Vector3(xpos, ypos, 19), Quaternion.identity);
		bombDrop.Play();
	}
	
	public virtual void Start()
	{
		InvokeRepeating("createBomb", 10, 10);
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void Main()
	{
		Vector3 position = transform.position;
		position.x = transform.parent.position.x;
		transform.position = position;
	}
	
}
