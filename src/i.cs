/*
 * Scrolls cut-scene text upward, then loads the next level scene. Start reads the saved level,
 * fills text1 with the story for level 1, 2 or 7 and sets its y to 0. Update raises the text each
 * frame and loads the matching level scene once y passes its threshold or Space is held. For any
 * other level, text1 keeps the text it already has and no scene is loaded.
 */
using UnityEngine;

public class i : MonoBehaviour {
		
	public string[] strings;
	public int[] xpos;
	public GUIText text1;
	public int pos = 0;
	public int level;
	
	// Use this for initialization
	void Start () {
		level = PlayerPrefs.GetInt("level");
		Debug.LogError(level);
		strings = new string[]
		{
			"Hello, travelor. Your arrival has been greatly", 
			"anticipated. Now that you are here, you must complete",
			"a quest. I have angered the Gods through",
			"a situatioin that we wont go through here. ",
			"In retaliation, they have cursed me and ",
			"my descendents, trapping me within this cave for eternity",
			"and causing my descendents in the nearby village untold ",
			"suffering. Through entering the cave, you also have stepped",
			"into this curse. Unless you assist me, you will be trapped",
			"alongside me forever. The only way to break the curse",
			"and escape,  is to destroy the totem in the heart of the cave.",
			"click anywhere to continue"
		};
		if(level == 1) {
			text1.text = "Hello, traveler.\n\n Your arrival has been greatly anticipated.\n\n";
			text1.text +="Now that you are here, you must complete a quest.\n\n";
			text1.text +="I have angered the Gods through a situatioin that we wont go through here.\n\n";
			text1.text +="In retaliation, they have cursed me and my descendents, trapping me within this \n\n";
			text1.text +="cave for eternity and causing my descendents in the nearby village untold suffering.\n\n";
			text1.text +="Through entering the cave, you also have stepped into this curse.\n\n";
			text1.text +="Unless you assist me, you will be trapped alongside me forever.\n\n";
			text1.text +="The only way to break the curse and escape,\n\n";
			text1.text +="is to destroy the totem in the heart of the cave.";
		}
		if(level == 2) {
			text1.text = "Well, you've made it through. But don't become over confident. The totem is waking.\n\n";
			text1.text +="The totem has become aware of your intentions and is taking measures to stop you.\n\n";
			text1.text +="BEWARE the gem towers; they will harm you if you get too close!\n\n";
		}
		if(level == 7) {
			text1.text = "You have arrived at the heart of the Cave...\n\n";
			text1.text += "The Totem waits for you, but to get to it, you must make your way through it's defenses.\n\n";
			text1.text += "The Totem has duplicated itself so you may find one but it will not be the correct one. \n\n Find the Totem and Destroy it!";
		
		}
		// Starting at y 0 puts the text at the bottom of the viewport, which GUIText positions
		// measure from 0 to 1.
		text1.transform.position = new Vector3(text1.transform.position.x, 0, text1.transform.position.z);

			
	}
	
	void OnGUI() {
	}
	// Update is called once per frame
	void Update () {
		// The step is per frame, not per second: reaching 1.7 from 0 takes 1.7 / 0.0008 = 2125
		// frames, and reaching 1.1 takes 1375.
		text1.transform.position = new Vector3(text1.transform.position.x, text1.transform.position.y+0.0008f, text1.transform.position.z);
		if(level == 1){
		// Level 1 waits for y 1.7, levels 2 and 7 wait for 1.1, and holding Space skips the wait.
		if(text1.transform.position.y > 1.7f || Input.GetKey(KeyCode.Space)) {  
			
			Application.LoadLevel("Level 1");
		}
		}
		if(level == 2){
		if(text1.transform.position.y > 1.1f || Input.GetKey(KeyCode.Space)) {  
			// Entering level 2 sets the dynamite count to 5, replacing the 0 that the title screen
			// stores.
			PlayerPrefs.SetInt("numDynamites",5);
			Application.LoadLevel("Level 2");
		}	
		}		
		if(level == 7){
		if(text1.transform.position.y > 1.1f || Input.GetKey(KeyCode.Space)) {  
			
			Application.LoadLevel("Level 7");
		}
		}		
	}
	void Main () {
	}
}
