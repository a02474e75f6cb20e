/*
 * While the state is inGame, hits the character from Grid.guy for 5 damage when it is in range,
 * then waits recharge frames before the next hit. Each hit spawns attack at both the tower and the
 * character and plays the sound.
 */
using UnityEngine;

public class Tower : MonoBehaviour {
	public Character character;
	public double dist;
	public double range;
	public int timer;
	public int recharge;
	public GameObject attack;
	public AudioSource sound;

	// Use this for initialization
	void Start () {
		dist = 0;
		range = 9;
		timer = 0;
		recharge = 50;
		character = Grid.guy;

	}

	public void findDist() {
		// This is the squared x/z distance, so range 9 is a radius of 3: offsets of 2 and 2 give 8
		// and hit, while offsets of 3 and 1 give 10 and miss.
		dist = (transform.position.x - character.transform.position.x) * (transform.position.x - character.transform.position.x) + (transform.position.z - character.transform.position.z) * (transform.position.z - character.transform.position.z);
	}

	// Update is called once per frame
	void Update () {
		if (Grid.state == "inGame") {
			if (timer > 0)
				timer--;
			findDist ();
			if (dist <= range) {
				if (timer == 0) {
					character.takeDamage (5);
					timer = recharge;
					Object.Instantiate (attack, new Vector3 (transform.position.x, transform.position.y + 2.5f, transform.position.z), transform.rotation);
					Object.Instantiate (attack, new Vector3 (character.transform.position.x, character.transform.position.y + 1, character.transform.position.z), character.transform.rotation);
			
					if (!sound.isPlaying) {
						sound.Play ();
					}
				}
			}
		}
	}
}
