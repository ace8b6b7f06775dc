/*
 * Spawns the stopSign prefab at this object's position half a second after Start, then every 10
 * seconds.
 */
using UnityEngine;
[System.Serializable]
public class stopSignShooter : MonoBehaviour
{
	public Rigidbody stopSign;
	
	
	public virtual void  shootStopSign ()
	{
		Instantiate (stopSign, transform.position, Quaternion.identity);	
	}
	
	public virtual void  Start ()
	{
		InvokeRepeating ("shootStopSign", .5f, 10f);
	}
	
	public virtual void  Update ()
	{
	}
}
