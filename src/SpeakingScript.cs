/*
 * Shows timed tutorial captions for the current level beside a portrait texture at the bottom-left
 * of the screen. Start reads the saved level and builds one caption array for each level from 1 to
 * 7. Update counts frames and steps index through the array for that level, and OnGUI draws the
 * portrait and the caption at index. Each array ends in an empty string whose position is the stop
 * point: once index reaches it, the portrait is no longer drawn and no caption is taken from the
 * arrays. index and timer are shared by all levels and are reset only in Start.
 */
using UnityEngine;


public class SpeakingScript : MonoBehaviour
{
    public Texture2D tex;
    public int timer;
	/// <summary>
	/// Pixel gap between the bottom of the screen and the portrait and caption row; it is static,
	/// so every instance shares it.
	/// </summary>
	static public int gap = 20;
	public string[] strings;
	public string[] strings2;
	public string[] strings3;
	public string[] strings4;
	public string[] strings5;
	public string[] strings6;
	public string[] strings7;
	public int index;
	public int indexLimit;
	public int indexLimit2;
	public int indexLimit3;
	public int indexLimit4;
	public int indexLimit5;
	public int indexLimit6;
	public int indexLimit7;
	public int timerlast;
	/// <summary>
	/// Holds the boxed int from PlayerPrefs, and object.Equals compares boxed values, so
	/// object.Equals(level, 1) is true when the saved level is 1. A missing key yields 0, which
	/// matches no branch.
	/// </summary>
	public object level;
    void Start()
    {
		level = PlayerPrefs.GetInt("level");
		Debug.Log(level);
        timer = 0;
		// The final empty string in this array and in each later one is never displayed; its index
		// becomes the limit at which captions stop.
		strings = new string[4]
		{	"To assist you in your quest, I have these instructions\n Use ASWD keys to move Around", 
			"Hold SPACE BAR to shoot the spikes and move through",
			"Head towards glowing totem to get to the next cavern!",
			""};
		strings2 = new string[]
		{	"The fountain of Youth has made it's appearance: use this to regain health points, \n or upgrade your weapons, speed, and health using green gems as currency." , 
			"Destroying spikes turn them into gems; make sure you COLLECT them!" ,
			"You have also recieved a new weapon. The dynamite will \n destroy the spikes, but they are quite expensive so use them \n wisely. To use the dynamite, Press Enter/Return. " ,
			"Remember, the village and I will forever be in your debt \n if you are able to lift the curse.",
			""};
		strings3 = new string[]
		{	"The totem has sent in reinforcements! You will see ghosts around the cave; " +
			"get too close and they will drain your health points. " +
			"To destroy these ghosts, use your torch to frighten them away. " +
			"Remember, getting too close drains your health points, so be quick about your attack!",
			"There are red gems scattered throughout. You must COLLECT these gems because they give the totem more power. With more power the totem can build more towers to defeat you. " ,
		"Once you get rid of all the red gems the totem can no longer build towers. " ,
			""};
		strings4 = new string[]
		{	"You are doing well, but the totem is becoming angry. Be cautious! Remember to use the Fountain of Youth to restore your energy and give you upgrades",
			""};
		strings5 = new string[]
		{	"You are getting close! Don't forget to collect the gems; they will give you better health and upgrades!",
			""};
		strings6 = new string[]
		{	"Only one more cavern to go until you have reached the heart!!! Be sure to stock up on gems!",
			""};
		strings7 = new string[]
		{	"You must break the curse and save me, the village and yourself!",
			"You must find and destroy the Totem!", 
			"You're on your own now. GOODLUCK!!",
			""};
		index = 0;
		// Each limit is the last index of its array, for example 4 - 1 = 3 for level 1, so Update
		// clamps index there and OnGUI stops drawing when index reaches it.
		indexLimit = strings.Length-1;
		indexLimit2 = strings2.Length-1;
		indexLimit3 = strings3.Length-1;
		indexLimit4 = strings4.Length-1;
		indexLimit5 = strings5.Length-1;
		indexLimit6 = strings6.Length-1;
		indexLimit7 = strings7.Length-1;
		timerlast = 0;
		
    }

	void Update()
	{
		if (object.Equals(level, 1)) {
				timer++;
				// This counts frames, not seconds: with a threshold of 200, index moves to 1 when
				// timer hits 201, to 2 at 402 and to 3, the limit, at 603, so level 1 shows three
				// captions.
				if (timer > timerlast + 200) {
						index++;
						timerlast = timer;
				}
				if (index > indexLimit)
						index = indexLimit;
		} else if (object.Equals(level, 2)) {
				timer++;
				if (timer > timerlast + 400) {
						index++;
						timerlast = timer;
				}
				if (index > indexLimit2)
						index = indexLimit2;
		} else if (object.Equals(level, 3)) {
				timer++;
				if (timer > timerlast + 300) {
						index++;
						timerlast = timer;
				}
				if (index > indexLimit3)
						index = indexLimit3;
		} else if (object.Equals(level, 4)) {
			timer++;
			if (timer > timerlast + 200) {
				index++;
				timerlast = timer;
			}
			if (index > indexLimit4)
				index = indexLimit4;
		} else if (object.Equals(level, 5)) {
			timer++;
			if (timer > timerlast + 200) {
				index++;
				timerlast = timer;
			}
			if (index > indexLimit5)
				index = indexLimit5;
		} else if (object.Equals(level, 6)) {
			timer++;
			if (timer > timerlast + 200) {
				index++;
				timerlast = timer;
			}
			if (index > indexLimit6)
				index = indexLimit6;
		} else if (object.Equals(level, 7)) {
			timer++;
			// Level 7 steps every 100 frames, level 2 every 400 and level 3 every 300, while the
			// others use 200, so how long a caption stays up depends on frame rate.
			if (timer > timerlast + 100) {
				index++;
				timerlast = timer;
			}
			if (index > indexLimit7)
				index = indexLimit7;
		}

	}
	
	void OnGUI()
	{
			
		string text = null;
		// Each branch draws only while index is below its limit; the group puts the portrait flush
		// left, with its bottom edge gap pixels above the bottom of the screen.
		if (object.Equals(level, 1) && index != indexLimit)
		{
			GUI.BeginGroup(new Rect(0, 
					Screen.height - tex.height - gap, tex.width,
					tex.height));
			GUI.DrawTexture(new Rect(0, 0, tex.width, tex.height), tex);
			GUI.EndGroup();
			text = strings[index];
		}
		else if (object.Equals(level, 2) && index != indexLimit2)
		{
			GUI.BeginGroup(new Rect(0, 
					Screen.height - tex.height - gap, tex.width,
					tex.height));
			GUI.DrawTexture(new Rect(0, 0, tex.width, tex.height), tex);
			GUI.EndGroup();
			text = strings2[index];
		}
		else if (object.Equals(level, 3) && index != indexLimit3)
		{
			GUI.BeginGroup(new Rect(0, 
					Screen.height - tex.height - gap, tex.width,
					tex.height));
			GUI.DrawTexture(new Rect(0, 0, tex.width, tex.height), tex);
			GUI.EndGroup();
			text = strings3[index];
		}
		else if (object.Equals(level, 4) && index != indexLimit4)
		{
			GUI.BeginGroup(new Rect(0, 
					Screen.height - tex.height - gap, tex.width,
					tex.height));
			GUI.DrawTexture(new Rect(0, 0, tex.width, tex.height), tex);
			GUI.EndGroup();
			text = strings4[index];
		}
		else if (object.Equals(level, 5) && index != indexLimit5)
		{
			GUI.BeginGroup(new Rect(0, 
					Screen.height - tex.height - gap, tex.width,
					tex.height));
			GUI.DrawTexture(new Rect(0, 0, tex.width, tex.height), tex);
			GUI.EndGroup();
			text = strings5[index];
		}
		else if (object.Equals(level, 6) && index != indexLimit6)
		{

			GUI.BeginGroup(new Rect(0, 
					Screen.height - tex.height - gap, tex.width,
					tex.height));
			GUI.DrawTexture(new Rect(0, 0, tex.width, tex.height), tex);
			GUI.EndGroup();
			text = strings6[index];
		}
		else if(object.Equals(level, 7) && index != indexLimit7){
			GUI.BeginGroup(new Rect(0, 
					Screen.height - tex.height - gap, tex.width,
					tex.height));
			GUI.DrawTexture(new Rect(0, 0, tex.width, tex.height), tex);
			GUI.EndGroup();
			text = strings7[index];
		}
		// The text area is drawn every frame whatever the level, at x 150 on the portrait's row
		// with a 500-character cap; the returned string goes only to the local, so the next frame
		// shows the array text again.
		text = GUI.TextArea(new Rect(150, Screen.height - tex.height - gap, 500, 100), text, 500);
	}
}
