using UnityEngine;
using System;

[Serializable]
public class ObstacleGenerator : MonoBehaviour
{
	public Rigidbody obstacle;
	
	public virtual void createObs()
	{
		float ypos = -4;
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
		float x;
		x = transform.parent.position.x;
		Vector3 temp_0;
		temp_0 = transform.position;
		temp_0.x = x;
		transform.position = temp_0;
	}
	
}
