using UnityEngine;

public class spintotem : MonoBehaviour {

	public int speed;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Spins 30 degrees per second while sinking speed units per second; a negative speed makes
		// it rise.
		this.transform.Rotate(Vector3.up * Time.deltaTime*30);
		this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y -speed*Time.deltaTime, this.transform.position.z);

	}
	void Main () {
	}
}
