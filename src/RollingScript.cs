/*
 * Shows dialogue strings one at a time in a box over the lower 40% of the screen, advancing on any
 * key, and broadcasts LoadScene once after the last one. The static texts array must be set before
 * Start runs, because Start and OnGUI both read its Length.
 */
using UnityEngine;
using System.Collections;

public class RollingScript : MonoBehaviour {
	
	public GUISkin customSkin;
    static public string[] texts;
    public string showText;
    public int counter;
    public bool processing;
    public float fontSize;
	
	public  bool mode;
	public bool done;
    
	void Start()
	{
    	customSkin.box.fontSize = (int)(Screen.height*0.05f);
		done = false;
        counter = 0;
		StartCoroutine(fetchDialogue());
    
	}

    public IEnumerator fetchDialogue () {
        if (counter < texts.Length)
        {
            showText = texts[counter];
            counter += 1;
            // The 0.2 s wait keeps processing true, so a held key advances at most once per wait.
            yield return new WaitForSeconds(0.2f);
            processing = false;
        }
    }

    void OnGUI()

	{

		GUI.skin = customSkin;

		GUI.Box (new Rect (0, Screen.height*.6f, Screen.width, Screen.height*.4f), showText);

        if (Input.anyKey && !processing)
        {
            processing = true;
            StartCoroutine(fetchDialogue());
        }
        if (counter >= texts.Length && done == false)
        {
            done = true;
            Debug.Log("loading");
            BroadcastMessage("LoadScene");
        }


	



	}


}
