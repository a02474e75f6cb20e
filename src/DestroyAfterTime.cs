/*
 * Destroys its game object after 15 Update calls, so its lifetime is counted in frames and depends
 * on the frame rate.
 */
using System;

[System.Serializable]
public class DestroyAfterTime : UnityEngine.MonoBehaviour {
	public  int  time = 0;
	public DestroyAfterTime() {
	}
	public virtual void  Start() {
		this.time = 0;
	}
	public virtual void  Update() {
		this.time += 1;
		if (this.time >= 15) {
			UnityEngine.Object.Destroy(this.gameObject);
		}
	}
	public void  Main() {
	}
}
