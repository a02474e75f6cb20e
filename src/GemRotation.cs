/*
 * Animates two child objects. Each Update, both orbit the collider's center by 10 degrees around
 * the vertical axis and bob vertically in opposite directions, the first starting upward and the
 * second downward.
 */
using System;

[System.Serializable]
public class GemRotation : UnityEngine.MonoBehaviour {
	public  float  hight1 = 0;
	public  float  hight2 = 0;
	public  float  a = 0;
	public  float  b = 0;
	public GemRotation() {
	}
	public virtual void  Start() {
		UnityEngine.Transform  child1 = this.transform.GetChild(0);
		UnityEngine.Transform  child2 = this.transform.GetChild(1);
		this.hight1 = child1.transform.position.y;
		this.hight2 = child2.transform.position.y;
		this.a = 0.01F;
		this.b = -0.01F;
	}
	public virtual void  Update() {
		UnityEngine.Transform  child1 = this.transform.GetChild(0);
		UnityEngine.Transform  child2 = this.transform.GetChild(1);
		child1.transform.RotateAround(this.collider.bounds.center, UnityEngine.Vector3.up, 10);
		child2.transform.RotateAround(this.collider.bounds.center, UnityEngine.Vector3.up, 10);
		UnityEngine.Vector3  position = child1.transform.position;
		position.y += this.a;
		child1.transform.position = position;
		position = child2.transform.position;
		position.y += this.b;
		child2.transform.position = position;
		// Each child reverses at 0.2 above or 0.4 below its starting height, so a full 0.6 sweep
		// at 0.01 per frame takes about 60 frames.
		if (child1.transform.position.y >= this.hight1 + 0.2F) {
			this.a = -0.01F;
		}
		if (child1.transform.position.y <= this.hight1 - 0.4F) {
			this.a = 0.01F;
		}
		if (child2.transform.position.y >= this.hight2 + 0.2F) {
			this.b = -0.01F;
		}
		if (child2.transform.position.y <= this.hight2 - 0.4F) {
			this.b = 0.01F;
		}
	}
	public void  Main() {
	}
}
