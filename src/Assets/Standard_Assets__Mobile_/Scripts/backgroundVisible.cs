using UnityEngine;
using System;

[Serializable]
public class backgroundVisible : MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void OnBecameInvisible()
	{
		float m;
		m = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, 0, 0)).x;
		Vector3 temp_0;
		temp_0 = transform.position;
		temp_0.x = m;
		transform.position = temp_0;
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void Main()
	{
	}
	
}
