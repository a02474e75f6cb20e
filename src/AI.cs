/*
 * Runs an opponent that spends a static money pool on building. While Grid.state is "inGame", each
 * frame adds Grid.redGems to money. Once money covers the cost of the current random choice, it
 * builds that item at the grid's nearest block and rolls a new choice. A spike costs 200, and a
 * gem tower or a ghost costs 1000.
 */
using UnityEngine;

[System.Serializable]
public class AI : MonoBehaviour
{
	[System.NonSerialized]
	public static int money;
	public int pos = 0;
	public int decision = 0;
	
	public virtual void Start()
	{
		money = 0;
		pos = 0;
		decision = 0;
		RandomDecision();
	}
	
	public virtual void BuildSpike()
	{
		Grid grid = (Grid)GetComponent("Grid");
		int pos = (int)grid.getNearestBlock();
		// A result of -1 means there is no block, so nothing is built and nothing is charged.
		if (pos != -1)
		{
			grid.makeNewTower(pos);
			money -= 200;
		}
	}
	
	public virtual void BuildGem()
	{
		Grid grid = (Grid)GetComponent("Grid");
		int pos = (int)grid.getNearestBlock();
		if (pos != -1)
		{
			grid.makeNewGemTower(pos);
			money -= 1000;
		}
	}

	public virtual void BuildGhost()
	{
		Grid grid = (Grid)GetComponent("Grid");
		int pos = (int)grid.getNearestBlock();
		if (pos != -1)
		{
			grid.makeNewGhost(pos);
			money -= 1000;
		}
	}
	
	public virtual void BuildTower()
	{
		Grid grid = (Grid)GetComponent("Grid");
		
	}
	
	public virtual void RandomDecision()
	{
		// The int overload excludes 40, giving 0–39: 0–23 (60%) is a spike, 24–29 (15%) is a ghost
		// and 30–39 (25%) is a gem tower.
		int intRandom = Random.Range(0,40);
		
		if (intRandom <= 23)
		{
			decision = 0;
		}
		else if (intRandom < 30)
		{
			decision = 2;
		}
		else
		{
			decision = 1;
		}	
	}
	
	public virtual void Update()
	{
		if (Grid.state == "inGame")
		{
			money += Grid.redGems;
			if (money >= 200 && decision ==0)
			{
				BuildSpike();
				// A new choice is rolled even when nothing was placed.
				RandomDecision();
			}
			else if (money >=1000 && decision == 1)
			{
				BuildGem();
				RandomDecision();
			}
			else if (money >=1000 && decision == 2)
			{
				BuildGhost();
				RandomDecision();
			}
		}	
	}
	
	// Main function
	public virtual void Main(){}
}
