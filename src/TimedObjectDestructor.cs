/*
 * Destroys its object timeOut seconds after Awake. It can first unparent the children so that they
 * survive.
 */
using UnityEngine;

[System.Serializable]
public class TimedObjectDestructor : MonoBehaviour
{
	public float timeOut = 1.0f;
	public bool detachChildren = false;
	public virtual void Awake()
	{
		Invoke("DestroyNow", timeOut);
	}
	
	public virtual void DestroyNow()
	{
		if (detachChildren)
		{
			transform.DetachChildren();
		}
		DestroyObject(gameObject);
	}	
	// Main function
	public virtual void Main(){}
}
