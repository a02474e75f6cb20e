/*
 * A grid block whose behaviour depends on its tag and flags. A block tagged "destination" pulses
 * the light on its second child. A breakable block loses HP and plays its hurt sound. When HP
 * reaches zero, it clears its grid cell, marks its row incomplete, drops a gem if it is a gem
 * tower, and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class Block : MonoBehaviour
{
	public Material materialIdle;
	public Material materialLightup;
	public Material materialClicked;
	public Material materialDestination;
	public Block towerPrefab;
	public GameObject gemPrefab;
	public string state = "idle";
	public int HP = 100;
	public bool breakable;
	public bool heal;
	public bool dim = false;
	public int pos;
	public AudioSource hurt;
	
	public virtual void Update()
	{
		if(gameObject.tag == "destination")
		{	
		
			Transform light = transform.GetChild(1);
			Light mLight = (Light)light.GetComponent(typeof(Light));
			if (!dim)
			{
				// Intensity rises by 0.1 each frame until it passes 4.0, then falls.
				mLight.intensity = mLight.intensity+ 0.1F;
				if(mLight.intensity >4.0F) 
					dim = true;
			}
			if (dim)
			{
				mLight.intensity = mLight.intensity- 0.1F;
				if (mLight.intensity == 0)
					dim = false;
			}
		}	
	}
	
	public virtual void ApplyDamage(int damage)
	{
		if (breakable)
		{
			HP = HP - damage;
			
			if (!hurt.isPlaying)
				hurt.Play();
			
			if(HP <= 0)
			{
				
				// The grid cell is indexed by the block's world x and z, truncated to int.
				Grid.grid[(int)(gameObject.transform.position.x),(int)(gameObject.transform.position.z)] = false;
				// The row is pos divided by tilesPerRow, so pos 23 with 10 tiles per row gives row
				// 2.
				Grid.makeLineCompleteFalse(pos/Grid.tilesPerRow);
				if (gameObject.tag == "gemTower")
					Instantiate(gemPrefab,new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
				Destroy(gameObject);
			}	
		}
	}
	
	// Main function
	public virtual void Main(){}
}
