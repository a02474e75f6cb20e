/*
 * Moves a bullet in the xz plane at an angle given in degrees. On hitting a tower or gem tower, it
 * sends ApplyDamage with its attack and is destroyed.
 */
using UnityEngine;

[System.Serializable]
public class Bullet : MonoBehaviour
{
	public int attack;
	public int angle;
	public int speed;
	public int time;
	public Block Block;

	public virtual void Start()
	{
		time = 0;
	}
	
	public virtual void Update()
	{
		// An angle of 0 moves along local +x, and 90 moves along +z.
		transform.Translate(speed*Time.deltaTime*Mathf.Cos(angle*Mathf.PI/180),0,speed*Time.deltaTime*Mathf.Sin(angle*Mathf.PI/180));
		time++;
		// time counts frames, so the bullet is removed on its sixth Update.
		if (time > 5)
			Destroy(gameObject);    
	}
	
	public virtual void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.tag == "tower" || col.gameObject.tag == "gemTower")
		{
			col.gameObject.BroadcastMessage("ApplyDamage", attack);
			Destroy(gameObject);
		}	
	}
	
	// Main function
	public virtual void Main(){}
}
