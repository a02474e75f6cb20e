/*
 * Sets up a cut scene: Awake puts bg on this object's GUITexture and hands the dialogue lines to
 * RollingScript through its static texts array, and LoadScene loads "Level 2".
 */
using System;

[System.Serializable]
public class CutScene2 : UnityEngine.MonoBehaviour {
	public  UnityEngine.Texture  bg = null;
	public CutScene2() {
	}
	public virtual void  Awake() {
		((UnityEngine.GUITexture) this.GetComponent(typeof(UnityEngine.GUITexture))).texture = this.bg;
		// Filled in Awake, which runs before Start in the scene, so the array is in place before
		// other scripts' Start methods read it.
		RollingScript.texts = new string[] { "Eat the pizza! It helps you regain part of your consciousness!", "Bad pizza taste fine if it\'s not real!", "This is nothing compared to what I\'ve eaten!", "With this you should be able to wake up and get help.", "You don\'t have much time, just press the emergency button", "<gasp>", "<pain>, <pain>", "<siren sound>", "Nurse: My goodness, we need someone here quickly!", "...", "...", "Doctor: That was close.", "...", "Oh you came to... Welcome back", "You\'re in your dream again of course.", "I guess it makes sense since you\'re gonna stick around for a while...", "You can call me Spike!", "<woman screaming>", "Wendy? Who\'s that??", "Rufus! Wait!", string.Empty };
	}
	public virtual void  LoadScene() {
		UnityEngine.Application.LoadLevel("Level 2");
	}
	public void  Main() {
	}
}
