/*
 * Destroys its game object on the first Update in which aud is not playing, so the object is
 * removed once its sound ends.
 */
using System;

[System.Serializable]
public class DieAfterSound : UnityEngine.MonoBehaviour {
	public  UnityEngine.AudioSource  aud = null;
	public DieAfterSound() {
	}
	public virtual void  Start() {
	}
	public virtual void  Update() {
		if (!this.aud.isPlaying) {
			UnityEngine.Object.Destroy(this.gameObject);
		}
	}
	public void  Main() {
	}
}
