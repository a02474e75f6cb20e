/*
 * Shows a single Restart button, centered horizontally with its top edge at 500 pixels, that loads
 * the Title scene.
 */
using System;

[System.Serializable]
public class End : UnityEngine.MonoBehaviour {
	public  int  buttonW = 0;
	public  int  buttonH = 0;
	public  float  halfScreenW = 0;
	public  float  halfButtonW = 0;
	public End() {
		this.buttonW = 200;
		this.buttonH = 100;
	}
	public virtual void  Start() {
		// Centered once in Start: a 1024-pixel screen puts the button's left edge at 512 - 100 =
		// 412, and later resizing does not move it.
		this.halfScreenW = UnityEngine.Screen.width/2;
		this.halfButtonW = this.buttonW/2;
	}
	public virtual void  OnGUI() {
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(this.halfScreenW - this.halfButtonW, 500, this.buttonW, this.buttonH), "Restart")) {
			UnityEngine.Application.LoadLevel("Title");
		}
	}
	public void  Main() {
	}
}
