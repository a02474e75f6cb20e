/*
 * Moves a thrown explosive each frame along the heading angle set by the thrower. Any collision
 * spawns the explosion prefab, sends ApplyDamage to everything within radius, and destroys the
 * dynamite.
 */
using System;

[System.Serializable]
public class Dynamite : UnityEngine.MonoBehaviour {
	public  int  attack = 0;
	public  int  angle = 0;
	public  int  speed = 0;
	public  int  time = 0;
	public  int  up = 0;
	public  UnityEngine.GameObject  explosion = null;
	public  int  radius = 0;
	public Dynamite() {
	}
	public virtual void  Start() {
		float  lift = 0.8F;
		this.time = 0;
		this.speed = 5;
		this.up = ((int) (lift));
		this.radius = 2;
	}
	public virtual void  Update() {
		// angle is in degrees and is converted to radians; cos drives local x and sin drives local
		// z, matching the thrower's headings where 0 is +x and 90 is +z.
		this.transform.Translate(this.speed*UnityEngine.Time.deltaTime*UnityEngine.Mathf.Cos(this.angle*UnityEngine.Mathf.PI/180), this.up, this.speed*UnityEngine.Time.deltaTime*UnityEngine.Mathf.Sin(this.angle*UnityEngine.Mathf.PI/180));
		this.time += 1;
		if (this.time == 20) {
			this.up = 0;
		}
	}
	public virtual void  OnCollisionEnter(UnityEngine.Collision col) {
		UnityEngine.Object.Instantiate(this.explosion, this.transform.position, this.transform.rotation);
		this.ExplosionDamage(this.transform.position, this.radius);
		UnityEngine.Object.Destroy(this.gameObject);
	}
	public virtual void  ExplosionDamage(UnityEngine.Vector3 center, float radius) {
		UnityEngine.Collider[] hitColliders = UnityEngine.Physics.OverlapSphere(center, radius);
		for (int  i = 0; i < hitColliders.Length; ++i) {
			// Damage is attack times 100, so attack 3 sends 300; BroadcastMessage also reaches the
			// children of each hit collider's object.
			hitColliders[i].BroadcastMessage("ApplyDamage", this.attack*100);
		}
	}
	public void  Main() {
	}
}
