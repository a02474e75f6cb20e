/*
 * Title screen with two character buttons. Either button writes the same starting stats, upgrade
 * costs, gem count and level 1 to PlayerPrefs, stores a gender value of 1 or 0, and loads the
 * CutScene1 scene.
 */
using UnityEngine;

public class Title : MonoBehaviour {
	
	public int buttonW = 200, buttonH = 100;
	public float halfScreenW;
	public float halfButtonW;
	public bool gender;
	
	
	
	// Use this for initialization
	void Start () {
		// Screen.width / 2 is integer division done before the float assignment, so an odd width
		// of 1025 gives 512; buttonW / 2 gives 100 for the default of 200.
		halfScreenW = Screen.width / 2 ;
		halfButtonW = buttonW / 2 ;
	}
	
	void OnGUI () {
		// The buttons sit 300 pixels left and right of the centre at a fixed y of 600.
		if(GUI.Button (new Rect(halfScreenW - halfButtonW - 300, 600, buttonW, buttonH), "Dana")) {
			PlayerPrefs.SetInt("gender",1);
			PlayerPrefs.SetInt("gems", 20);
			PlayerPrefs.SetInt("speedcost", 1);
			PlayerPrefs.SetInt("fireratecost", 1);
			PlayerPrefs.SetInt("damagecost", 1);
			PlayerPrefs.SetInt("hpcost", 1);
			PlayerPrefs.SetInt("numDynamites", 0);
			PlayerPrefs.SetFloat("speed", 3);
			PlayerPrefs.SetInt("attack", 20);
			PlayerPrefs.SetInt("maxHP", 100);
			PlayerPrefs.SetInt("waitshoot", 10);
			PlayerPrefs.SetInt("level", 1);
			Application.LoadLevel("CutScene1");
			gender = true;
		} else if (GUI.Button (new Rect(halfScreenW - halfButtonW + 300, 600, buttonW, buttonH), "Max")) {
			PlayerPrefs.SetInt("gender",0);
			PlayerPrefs.SetInt("gems", 20);
			PlayerPrefs.SetInt("speedcost", 1);
			PlayerPrefs.SetInt("fireratecost", 1);
			PlayerPrefs.SetInt("damagecost", 1);
			PlayerPrefs.SetInt("hpcost", 1);
			PlayerPrefs.SetInt("numDynamites", 0);
			PlayerPrefs.SetFloat("speed", 3);
			PlayerPrefs.SetInt("attack", 20);
			PlayerPrefs.SetInt("maxHP", 100);
			PlayerPrefs.SetInt("waitshoot", 10);
			PlayerPrefs.SetInt("level", 1);
			Application.LoadLevel("CutScene1");
			gender = false;
		
		}
	
	}
	void Main () {
		PlayerPrefs.SetInt("gender", 1);
	}
}
