/*
 * Every 10 seconds after a 10-second delay, places the obstacle rigidbody prefab at height -4 near
 * the generator's own x position.
 */
using UnityEngine;
using System;

[Serializable]
public class ObstacleGenerator : MonoBehaviour
{
	public Rigidbody obstacle;
	
	public virtual void createObs()
	{
		float ypos = -4;
		// The integer overload of Random.Range excludes its maximum, so the offset is a whole
		// number from -4 to 3.
		float xpos = UnityEngine.Random.Range(-4, 4);
		xpos += transform.position.x;
		Instantiate(obstacle, new Vector3(xpos, ypos, 19), Quaternion.identity);
	}
	
	public virtual void Start()
	{
		InvokeRepeating("createObs", 10, 10);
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
