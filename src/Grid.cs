using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Grid : MonoBehaviour
{
	public Block blockPrefab;

	public Character characterPrefab;

	[NonSerialized]
	public static Character guy;

	public Character characterPrefab2;

	public Block towerPrefab;

	public Block ghostPrefab;

	public Block gemTowerPrefab;

	public Block healPrefab;

	public GameObject fountain;

	public GameObject greengem;

	public GameObject redgem;

	public GameObject orangegem;

	public Block destinationPrefab;

	public Block falseDestinationPrefab;

	[NonSerialized]
	public static int tilesPerRow = 10;

	public int numberOfBlocks;

	public int width;

	public int length;

	[NonSerialized]
	public static bool[,] valid;

	[NonSerialized]
	public static string state = "inGame";

	public int numBlocks;

	public float distanceBetweenTiles;

	[NonSerialized]
	public static Block[] blocks;

	[NonSerialized]
	public static GameObject gemattack;

	[NonSerialized]
	public static bool[,] grid;

	[NonSerialized]
	public static bool[] linecomplete;

	[NonSerialized]
	public static int redGems;

	public int level;

	public Grid()
	{
		numberOfBlocks = 500;
		width = 50;
		length = 50;
		distanceBetweenTiles = 1f;
	}

	public virtual void Start()
	{
		PlayerPrefs.SetInt("level", level);
		// The occupancy grid is indexed by world x and z truncated to int, not by tile index, so
		// every tile's world position must stay within 0..999 on both axes or writes throw.
		grid = (bool[,])System.Array.CreateInstance(typeof(bool), new int[2]
		{
			1000,
			1000
		});
		// valid is indexed [row, column] with row bounded by length and column by width; a level
		// shape larger than 50 by 50 is never recorded here.
		valid = (bool[,])System.Array.CreateInstance(typeof(bool), new int[2]
		{
			width,
			length
		});
		// One flag per run of tilesPerRow consecutive tile indices; with 500 blocks and 10 per row
		// that is 50 flags, indices 0..49.
		linecomplete = new bool[numberOfBlocks / tilesPerRow];
		for (int i = 0; i < numberOfBlocks / tilesPerRow; i++)
		{
			linecomplete[i] = false;
		}
		redGems = 0;
		CreateBlocks();
		state = "inGame";
	}

	public virtual void OnGUI()
	{
		if (state == "inGame")
		{
		}
		if (state == "win")
		{
			loadNextLevel();
		}
		else if (state == "lose")
		{
			GUI.Box(new Rect(10f, 200f, 200f, 50f), "Lose :'(");
			if (GUI.Button(new Rect(10f, 260f, 200f, 50f), "Restart"))
			{
				Application.LoadLevel((string)RuntimeServices.op_Addition("Level ", level.ToString()));
			}
		}
	}

	public virtual void loadNextLevel()
	{
		int num = level + 1;
		PlayerPrefs.SetInt("level", num);
		if (level == 7)
		{
			Application.LoadLevel("End");
		}
		else if (num == 2)
		{
			Application.LoadLevel("CutScene2");
		}
		else if (num == 7)
		{
			Application.LoadLevel("CutScene3");
		}
		else
		{
			Application.LoadLevel((string)RuntimeServices.op_Addition("Level ", num.ToString()));
		}
	}

	public virtual void Restart()
	{
		state = "loading";
		Application.LoadLevel(Application.loadedLevel);
	}

	public virtual void updateComplete(int pos)
	{
		bool flag = true;
		// Rounds pos down to the first index of its row, e.g. 47 becomes 40, so the check always
		// covers a full run of tilesPerRow tiles.
		pos -= pos % tilesPerRow;
		for (int i = 0; i < tilesPerRow; i++)
		{
			// getPos returns -1 for a missing or destroyed tile, which is not false, so such a
			// tile never breaks the row; only a tile reporting free does.
			if (RuntimeServices.EqualityOperator(getPos(pos + i), false))
			{
				flag = false;
				break;
			}
		}
		// The flag slot is pos / tilesPerRow after rounding, e.g. 40 / 10 = 4; a pos beyond the
		// flag array throws here.
		linecomplete[pos / tilesPerRow] = flag;
	}

	public virtual void makeNewGemTower(int pos)
	{
		// The tower sits 2 units above its tile; its world x and z, not pos, decide which grid
		// cell is marked occupied.
		Block block = (Block)UnityEngine.Object.Instantiate(gemTowerPrefab, new Vector3(blocks[pos].transform.position.x, blocks[pos].transform.position.y + 2f, blocks[pos].transform.position.z), base.transform.rotation);
		block.breakable = true;
		grid[(int)blocks[pos].transform.position.x, (int)blocks[pos].transform.position.z] = true;
		// The tower keeps its tile index so later row checks can find which row it belongs to.
		block.pos = pos;
	}

	public virtual void makeNewTower(int pos)
	{
		Block block = (Block)UnityEngine.Object.Instantiate(towerPrefab, new Vector3(blocks[pos].transform.position.x, blocks[pos].transform.position.y + 2f, blocks[pos].transform.position.z), base.transform.rotation);
		block.breakable = true;
		grid[(int)blocks[pos].transform.position.x, (int)blocks[pos].transform.position.z] = true;
		block.pos = pos;
	}

	public virtual void makeNewGhost(int pos)
	{
		// Ghosts sit half a unit higher than towers and are turned to face the other way.
		Block block = (Block)UnityEngine.Object.Instantiate(ghostPrefab, new Vector3(blocks[pos].transform.position.x, blocks[pos].transform.position.y + 2.5f, blocks[pos].transform.position.z), base.transform.rotation);
		block.breakable = true;
		block.transform.Rotate(Vector3.up * 180f);
		grid[(int)blocks[pos].transform.position.x, (int)blocks[pos].transform.position.z] = true;
		block.pos = pos;
	}

	public virtual bool getLineComplete(int pos)
	{
		return linecomplete[pos];
	}

	public static void makeLineCompleteFalse(int pos)
	{
		linecomplete[pos] = false;
	}

	/// <summary>
	/// Returns a random free tile index within distance 3 of the hero, boxed as object, or -1 when
	/// none qualifies.
	/// </summary>
	public virtual object getNearestBlock()
	{
		UnityScript.Lang.Array array = new UnityScript.Lang.Array();
		for (int i = 0; i < numBlocks; i++)
		{
			try
			{
				// Tiles destroyed during setup throw when their transform is read; the empty catch
				// skips them instead of ending the search.
				float num = guy.x - blocks[i].transform.position.x;
				float num2 = guy.z - blocks[i].transform.position.z;
				num = num * num + num2 * num2;
				// Compares squared distance against 9 so no square root is needed; a tile exactly
				// 3 away is excluded.
				if (!(num >= 9f) && getPos(i) == 0)
				{
					array.push(i);
				}
			}
			catch (Exception)
			{
			}
		}
		if (array.length != 0)
		{
			// The upper bound of the int Random.Range is exclusive, so every collected index can
			// be picked and none past the end.
			int num3 = UnityEngine.Random.Range(0, array.length);
			return array[num3];
		}
		return -1;
	}

	/// <summary>
	/// Returns 1 if the tile's cell is occupied, 0 if free, and -1 if the index is out of range or
	/// the tile has been destroyed.
	/// </summary>
	public virtual int getPos(int pos)
	{
		try
		{
			// Reading the transform of a destroyed tile or an index past the array throws, which
			// is why callers treat -1 as not free.
			int result = (checkPos(blocks[pos].transform.position.x, blocks[pos].transform.position.z) ? 1 : 0);
			return result;
		}
		catch (Exception)
		{
			return -1;
		}
	}

	public virtual bool checkPos(float x, float z)
	{
		// Casting truncates toward zero, so a position of 3.9 reads cell 3; tiles placed at
		// whole-number offsets always land on their own cell.
		return grid[(int)x, (int)z];
	}

	public virtual void CreateCharacter(int pos)
	{
		// A stored gender of 1 selects the first prefab; any other value, including the default 0
		// when never set, selects the second.
		int num = PlayerPrefs.GetInt("gender");
		float num2 = blocks[pos].transform.position.x;
		float num3 = blocks[pos].transform.position.z;
		Transform transform = null;
		if (num == 1)
		{
			// Height comes from the grid's own y rather than the tile's, so the hero spawns 2.5
			// units above the board origin.
			guy = (Character)UnityEngine.Object.Instantiate(characterPrefab, new Vector3(num2, base.transform.position.y + 2.5f, num3), base.transform.rotation);
			// Only the first child model is turned around; the root keeps the grid's rotation and
			// direction starts at 0.
			transform = guy.transform.GetChild(0);
			transform.transform.Rotate(Vector3.up * -180f);
			// The hero's logical x and z start as the tile's world position; getNearestBlock
			// measures distance from these.
			guy.x = num2;
			guy.z = num3;
			guy.direction = 0;
		}
		else
		{
			guy = (Character)UnityEngine.Object.Instantiate(characterPrefab2, new Vector3(num2, base.transform.position.y + 2.5f, num3), base.transform.rotation);
			transform = guy.transform.GetChild(0);
			transform.transform.Rotate(Vector3.up * -180f);
			guy.x = num2;
			guy.z = num3;
			guy.direction = 0;
		}
	}

	public virtual void CreateBlocks()
	{
		// Any level outside 0..7 builds nothing, leaving blocks as whatever an earlier scene set
		// or null.
		if (level == 0)
		{
			Level0Init();
		}
		else if (level == 1)
		{
			Level1Init();
		}
		else if (level == 2)
		{
			Level2Init();
		}
		else if (level == 3)
		{
			Level3Init();
		}
		else if (level == 4)
		{
			Level4Init();
		}
		else if (level == 5)
		{
			Level5Init();
		}
		else if (level == 6)
		{
			Level6Init();
		}
		else if (level == 7)
		{
			Level7Init();
		}
	}

	public virtual void Level0Init()
	{
		// Board is 10 columns by 50 rows, so blocks holds exactly 500 tiles and index = row * 10 +
		// column.
		int num = 10;
		int num2 = 50;
		blocks = new Block[num * num2];
		int i = 0;
		int num3 = 0;
		int num4 = 0;
		// Tiles are filled row by row, so blocks order matches the row-major index used by every
		// fixed position below.
		for (i = 0; i < length; i++)
		{
			for (num3 = 0; num3 < width; num3++)
			{
				if (i < num2 && num3 < num)
				{
					valid[i, num3] = true;
					Block block = (Block)UnityEngine.Object.Instantiate(blockPrefab, new Vector3(base.transform.position.x + (float)num3 * distanceBetweenTiles, base.transform.position.y, base.transform.position.z + (float)i * distanceBetweenTiles), base.transform.rotation);
					blocks[num4] = block;
					num4++;
					// Marks the new tile's cell free; this also clears any occupancy left from a
					// previous level in the same session.
					grid[(int)block.transform.position.x, (int)block.transform.position.z] = false;
				}
				else
				{
					valid[i, num3] = false;
				}
			}
		}
		numBlocks = num4;
		// The fountain replaces tile 9 (row 0, last column); its cell is marked occupied before
		// the tile is destroyed so getPos on it returns -1 afterwards.
		GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(fountain, new Vector3(blocks[9].transform.position.x, blocks[9].transform.position.y + 2f, blocks[9].transform.position.z), base.transform.rotation);
		gameObject.transform.RotateAround(gameObject.transform.position, Vector3.right, -90f);
		grid[(int)blocks[9].transform.position.x, (int)blocks[9].transform.position.z] = true;
		UnityEngine.Object.Destroy(blocks[9].gameObject);
		// Fills row 4 (indices 40..49) with towers and flags it complete, since every cell in it
		// is now occupied.
		for (i = 0; i < tilesPerRow; i++)
		{
			Block block2 = (Block)UnityEngine.Object.Instantiate(towerPrefab, new Vector3(blocks[40 + i].transform.position.x, blocks[40 + i].transform.position.y + 2f, blocks[40 + i].transform.position.z), base.transform.rotation);
			block2.breakable = true;
			grid[(int)blocks[40 + i].transform.position.x, (int)blocks[40 + i].transform.position.z] = true;
			block2.pos = 40 + i;
		}
		linecomplete[40 / tilesPerRow] = true;
		// Row 6 (indices 60..69) becomes a full wall of gem towers and is flagged complete the
		// same way.
		for (i = 0; i < tilesPerRow; i++)
		{
			Block block3 = (Block)UnityEngine.Object.Instantiate(gemTowerPrefab, new Vector3(blocks[60 + i].transform.position.x, blocks[60 + i].transform.position.y + 2f, blocks[60 + i].transform.position.z), base.transform.rotation);
			block3.breakable = true;
			grid[(int)blocks[60 + i].transform.position.x, (int)blocks[60 + i].transform.position.z] = true;
			block3.pos = 60 + i;
		}
		linecomplete[60 / tilesPerRow] = true;
		UnityEngine.Object.Instantiate(redgem, new Vector3(blocks[110].transform.position.x, blocks[110].transform.position.y + 2.5f, blocks[110].transform.position.z), base.transform.rotation);
		grid[(int)blocks[110].transform.position.x, (int)blocks[110].transform.position.z] = true;
		UnityEngine.Object.Instantiate(redgem, new Vector3(blocks[119].transform.position.x, blocks[119].transform.position.y + 2.5f, blocks[119].transform.position.z), base.transform.rotation);
		grid[(int)blocks[119].transform.position.x, (int)blocks[119].transform.position.z] = true;
		// Must match the number of red gems placed above.
		redGems = 2;
		int num5 = default(int);
		int num6 = default(int);
		// Up to 30 loose gems on indices 0..349; a roll landing on an occupied tile is skipped,
		// not retried, so fewer may appear.
		for (i = 0; i < 30; i++)
		{
			// Loose gems do not mark their cell occupied, so later towers or ghosts can be placed
			// on the same tile.
			num5 = UnityEngine.Random.Range(0, 350);
			if (getPos(num5) != 0)
			{
				continue;
			}
			num6 = UnityEngine.Random.Range(0, 2);
			if (num6 == 1)
			{
				UnityEngine.Object.Instantiate(greengem, new Vector3(blocks[num5].transform.position.x, blocks[num5].transform.position.y + 2.5f, blocks[num5].transform.position.z), base.transform.rotation);
			}
			else
			{
				UnityEngine.Object.Instantiate(orangegem, new Vector3(blocks[num5].transform.position.x, blocks[num5].transform.position.y + 2.5f, blocks[num5].transform.position.z), base.transform.rotation);
			}
		}
		for (i = 0; i < 30; i++)
		{
			// Ghosts and gem towers start at index 80 so the first eight rows near the start stay
			// clear of them.
			num5 = UnityEngine.Random.Range(80, 350);
			if (getPos(num5) == 0)
			{
				num6 = UnityEngine.Random.Range(0, 2);
				if (num6 == 1)
				{
					makeNewGhost(num5);
				}
				else
				{
					makeNewGemTower(num5);
				}
			}
		}
		// The goal replaces tile 305 (row 30, column 5); it is placed after the random fill, so a
		// tower may already sit there.
		Block block4 = (Block)UnityEngine.Object.Instantiate(destinationPrefab, new Vector3(blocks[305].transform.position.x, blocks[305].transform.position.y + 1f, blocks[305].transform.position.z), base.transform.rotation);
		grid[(int)blocks[305].transform.position.x, (int)blocks[305].transform.position.z] = true;
		UnityEngine.Object.Destroy(blocks[305].gameObject);
		// Hero starts on tile 13, row 1 column 3, which no fixed piece occupies.
		CreateCharacter(13);
	}

	public virtual void Level1Init()
	{
		int num = 10;
		int num2 = 50;
		blocks = new Block[num * num2];
		int i = 0;
		int num3 = 0;
		int num4 = 0;
		for (i = 0; i < length; i++)
		{
			for (num3 = 0; num3 < width; num3++)
			{
				if (i < num2 && num3 < num)
				{
					valid[i, num3] = true;
					Block block = (Block)UnityEngine.Object.Instantiate(blockPrefab, new Vector3(base.transform.position.x + (float)num3 * distanceBetweenTiles, base.transform.position.y, base.transform.position.z + (float)i * distanceBetweenTiles), base.transform.rotation);
					blocks[num4] = block;
					num4++;
					grid[(int)block.transform.position.x, (int)block.transform.position.z] = false;
				}
				else
				{
					valid[i, num3] = false;
				}
			}
		}
		numBlocks = num4;
		// The tower wall goes on row 20 (indices 200..209) and flags that row complete.
		for (i = 0; i < tilesPerRow; i++)
		{
			Block block2 = (Block)UnityEngine.Object.Instantiate(towerPrefab, new Vector3(blocks[200 + i].transform.position.x, blocks[200 + i].transform.position.y + 2f, blocks[200 + i].transform.position.z), base.transform.rotation);
			block2.breakable = true;
			grid[(int)blocks[200 + i].transform.position.x, (int)blocks[200 + i].transform.position.z] = true;
			block2.pos = 200 + i;
		}
		linecomplete[200 / tilesPerRow] = true;
		for (i = 0; i < tilesPerRow; i++)
		{
			Block block3 = (Block)UnityEngine.Object.Instantiate(towerPrefab, new Vector3(blocks[60 + i].transform.position.x, blocks[60 + i].transform.position.y + 2f, blocks[60 + i].transform.position.z), base.transform.rotation);
			block3.breakable = true;
			grid[(int)blocks[60 + i].transform.position.x, (int)blocks[60 + i].transform.position.z] = true;
			block3.pos = 60 + i;
		}
		linecomplete[60 / tilesPerRow] = true;
		int num5 = default(int);
		// Up to 40 towers on 70..299; skipped rolls are not retried.
		for (i = 0; i < 40; i++)
		{
			num5 = UnityEngine.Random.Range(70, 300);
			if (getPos(num5) == 0)
			{
				makeNewTower(num5);
			}
		}
		Block block4 = (Block)UnityEngine.Object.Instantiate(destinationPrefab, new Vector3(blocks[305].transform.position.x, blocks[305].transform.position.y + 1f, blocks[305].transform.position.z), base.transform.rotation);
		grid[(int)blocks[305].transform.position.x, (int)blocks[305].transform.position.z] = true;
		UnityEngine.Object.Destroy(blocks[305].gameObject);
		CreateCharacter(13);
	}

	public virtual void Level2Init()
	{
		int num = 10;
		int num2 = 50;
		blocks = new Block[num * num2];
		int i = 0;
		int num3 = 0;
		int num4 = 0;
		for (i = 0; i < length; i++)
		{
			for (num3 = 0; num3 < width; num3++)
			{
				if (i < num2 && num3 < num)
				{
					valid[i, num3] = true;
					Block block = (Block)UnityEngine.Object.Instantiate(blockPrefab, new Vector3(base.transform.position.x + (float)num3 * distanceBetweenTiles, base.transform.position.y, base.transform.position.z + (float)i * distanceBetweenTiles), base.transform.rotation);
					blocks[num4] = block;
					num4++;
					grid[(int)block.transform.position.x, (int)block.transform.position.z] = false;
				}
				else
				{
					valid[i, num3] = false;
				}
			}
		}
		numBlocks = num4;
		// Towers on every other column of row 8 (80, 82, ..., 88), five in total.
		for (i = 0; i < tilesPerRow; i += 2)
		{
			Block block2 = (Block)UnityEngine.Object.Instantiate(towerPrefab, new Vector3(blocks[80 + i].transform.position.x, blocks[80 + i].transform.position.y + 2f, blocks[80 + i].transform.position.z), base.transform.rotation);
			block2.breakable = true;
			grid[(int)blocks[80 + i].transform.position.x, (int)blocks[80 + i].transform.position.z] = true;
			block2.pos = 80 + i;
		}
		linecomplete[80 / tilesPerRow] = true;
		// Gem towers at columns 1, 5 and 9 of row 10.
		for (i = 1; i < tilesPerRow; i += 4)
		{
			Block block3 = (Block)UnityEngine.Object.Instantiate(gemTowerPrefab, new Vector3(blocks[100 + i].transform.position.x, blocks[100 + i].transform.position.y + 2f, blocks[100 + i].transform.position.z), base.transform.rotation);
			block3.breakable = true;
			grid[(int)blocks[100 + i].transform.position.x, (int)blocks[100 + i].transform.position.z] = true;
			block3.pos = 100 + i;
		}
		linecomplete[100 / tilesPerRow] = true;
		// Fountain on tile 58, row 5 column 8; its tile is destroyed so it reads -1 afterwards.
		GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(fountain, new Vector3(blocks[58].transform.position.x, blocks[58].transform.position.y + 2f, blocks[58].transform.position.z), base.transform.rotation);
		gameObject.transform.RotateAround(gameObject.transform.position, Vector3.right, -90f);
		grid[(int)blocks[58].transform.position.x, (int)blocks[58].transform.position.z] = true;
		UnityEngine.Object.Destroy(blocks[58].gameObject);
		int num5 = default(int);
		// Gem towers are rolled before plain towers, so they get first claim on free tiles in
		// 100..299.
		for (i = 0; i < 10; i++)
		{
			num5 = UnityEngine.Random.Range(100, 300);
			if (getPos(num5) == 0)
			{
				makeNewGemTower(num5);
			}
		}
		for (i = 0; i < 40; i++)
		{
			num5 = UnityEngine.Random.Range(100, 300);
			if (getPos(num5) == 0)
			{
				makeNewTower(num5);
			}
		}
		for (i = 0; i < 10; i++)
		{
			num5 = UnityEngine.Random.Range(0, 300);
			if (getPos(num5) != 0)
			{
				continue;
			}
			int num6 = UnityEngine.Random.Range(0, 2);
			if (num6 == 1)
			{
				// Gems in this level float lower, at 1.8 units, than in the other levels.
				UnityEngine.Object.Instantiate(greengem, new Vector3(blocks[num5].transform.position.x, blocks[num5].transform.position.y + 1.8f, blocks[num5].transform.position.z), base.transform.rotation);
			}
			else
			{
				UnityEngine.Object.Instantiate(orangegem, new Vector3(blocks[num5].transform.position.x, blocks[num5].transform.position.y + 1.8f, blocks[num5].transform.position.z), base.transform.rotation);
			}
		}
		Block block4 = (Block)UnityEngine.Object.Instantiate(destinationPrefab, new Vector3(blocks[305].transform.position.x, blocks[305].transform.position.y + 1f, blocks[305].transform.position.z), base.transform.rotation);
		grid[(int)blocks[305].transform.position.x, (int)blocks[305].transform.position.z] = true;
		UnityEngine.Object.Destroy(blocks[305].gameObject);
		CreateCharacter(13);
	}

	public virtual void Level3Init()
	{
		int num = 10;
		int num2 = 50;
		blocks = new Block[num * num2];
		int i = 0;
		int num3 = 0;
		int num4 = 0;
		for (i = 0; i < length; i++)
		{
			for (num3 = 0; num3 < width; num3++)
			{
				if (i < num2 && num3 < num)
				{
					valid[i, num3] = true;
					Block block = (Block)UnityEngine.Object.Instantiate(blockPrefab, new Vector3(base.transform.position.x + (float)num3 * distanceBetweenTiles, base.transform.position.y, base.transform.position.z + (float)i * distanceBetweenTiles), base.transform.rotation);
					blocks[num4] = block;
					num4++;
					grid[(int)block.transform.position.x, (int)block.transform.position.z] = false;
				}
				else
				{
					valid[i, num3] = false;
				}
			}
		}
		numBlocks = num4;
		GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(fountain, new Vector3(blocks[8].transform.position.x, blocks[8].transform.position.y + 2f, blocks[8].transform.position.z), base.transform.rotation);
		gameObject.transform.RotateAround(gameObject.transform.position, Vector3.right, -90f);
		grid[(int)blocks[8].transform.position.x, (int)blocks[8].transform.position.z] = true;
		UnityEngine.Object.Destroy(blocks[8].gameObject);
		for (i = 0; i < tilesPerRow; i++)
		{
			Block block2 = (Block)UnityEngine.Object.Instantiate(towerPrefab, new Vector3(blocks[40 + i].transform.position.x, blocks[40 + i].transform.position.y + 2f, blocks[40 + i].transform.position.z), base.transform.rotation);
			block2.breakable = true;
			grid[(int)blocks[40 + i].transform.position.x, (int)blocks[40 + i].transform.position.z] = true;
			block2.pos = 40 + i;
		}
		linecomplete[40 / tilesPerRow] = true;
		for (i = 0; i < tilesPerRow; i++)
		{
			Block block3 = (Block)UnityEngine.Object.Instantiate(gemTowerPrefab, new Vector3(blocks[60 + i].transform.position.x, blocks[60 + i].transform.position.y + 2f, blocks[60 + i].transform.position.z), base.transform.rotation);
			block3.breakable = true;
			grid[(int)blocks[60 + i].transform.position.x, (int)blocks[60 + i].transform.position.z] = true;
			block3.pos = 60 + i;
		}
		linecomplete[60 / tilesPerRow] = true;
		UnityEngine.Object.Instantiate(redgem, new Vector3(blocks[110].transform.position.x, blocks[110].transform.position.y + 2.5f, blocks[110].transform.position.z), base.transform.rotation);
		grid[(int)blocks[110].transform.position.x, (int)blocks[110].transform.position.z] = true;
		UnityEngine.Object.Instantiate(redgem, new Vector3(blocks[119].transform.position.x, blocks[119].transform.position.y + 2.5f, blocks[119].transform.position.z), base.transform.rotation);
		grid[(int)blocks[119].transform.position.x, (int)blocks[119].transform.position.z] = true;
		redGems = 2;
		int num5 = default(int);
		int num6 = default(int);
		for (i = 0; i < 30; i++)
		{
			num5 = UnityEngine.Random.Range(0, 350);
			if (getPos(num5) != 0)
			{
				continue;
			}
			num6 = UnityEngine.Random.Range(0, 2);
			if (num6 == 1)
			{
				UnityEngine.Object.Instantiate(greengem, new Vector3(blocks[num5].transform.position.x, blocks[num5].transform.position.y + 2.5f, blocks[num5].transform.position.z), base.transform.rotation);
			}
			else
			{
				UnityEngine.Object.Instantiate(orangegem, new Vector3(blocks[num5].transform.position.x, blocks[num5].transform.position.y + 2.5f, blocks[num5].transform.position.z), base.transform.rotation);
			}
		}
		for (i = 0; i < 30; i++)
		{
			num5 = UnityEngine.Random.Range(80, 350);
			if (getPos(num5) == 0)
			{
				num6 = UnityEngine.Random.Range(0, 2);
				if (num6 == 1)
				{
					makeNewGhost(num5);
				}
				else
				{
					makeNewGemTower(num5);
				}
			}
		}
		Block block4 = (Block)UnityEngine.Object.Instantiate(destinationPrefab, new Vector3(blocks[305].transform.position.x, blocks[305].transform.position.y + 1f, blocks[305].transform.position.z), base.transform.rotation);
		grid[(int)blocks[305].transform.position.x, (int)blocks[305].transform.position.z] = true;
		UnityEngine.Object.Destroy(blocks[305].gameObject);
		CreateCharacter(13);
	}

	public virtual void Level4Init()
	{
		// Two parts: 15 rows of 30 columns (450 tiles), then 10 rows of 10 columns at columns
		// 10..19 (100 tiles), 550 in all.
		int num = 30;
		int num2 = 10;
		int num3 = 10;
		int num4 = 15;
		int num5 = 10;
		blocks = new Block[num * num4 + num5 * num3];
		int i = 0;
		int num6 = 0;
		int num7 = 0;
		// Index is row * 30 + column only within the first 15 rows; from index 450 on, each row
		// has only 10 tiles.
		for (i = 0; i < length; i++)
		{
			for (num6 = 0; num6 < width; num6++)
			{
				if (i < num4 && num6 < num || (i < num4 + num5 && i >= num4 && num6 >= num2 && num6 < num2 + num3))
				{
					valid[i, num6] = true;
					Block block = (Block)UnityEngine.Object.Instantiate(blockPrefab, new Vector3(base.transform.position.x + (float)num6 * distanceBetweenTiles, base.transform.position.y, base.transform.position.z + (float)i * distanceBetweenTiles), base.transform.rotation);
					blocks[num7] = block;
					num7++;
					grid[(int)block.transform.position.x, (int)block.transform.position.z] = false;
				}
				else
				{
					valid[i, num6] = false;
				}
			}
		}
		numBlocks = num7;
		// This loop runs once, with num6 = 7, placing gem towers on 217..232: columns 7..22 of row
		// 7.
		for (num6 = 7; num6 < 8; num6++)
		{
			for (i = 0; i < 16; i++)
			{
				makeNewGemTower(7 + i + num6 * 30);
			}
		}
		// Gem towers on columns 7 and 22 of rows 0..7, two vertical walls; tiles 217 and 232 are
		// requested twice.
		for (num6 = 0; num6 < 8; num6++)
		{
			for (i = 0; i < 1; i++)
			{
				makeNewGemTower(7 + i + num6 * 30);
				makeNewGemTower(22 + i + num6 * 30);
			}
		}
		GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(fountain, new Vector3(blocks[78].transform.position.x, blocks[78].transform.position.y + 2f, blocks[78].transform.position.z), base.transform.rotation);
		gameObject.transform.RotateAround(gameObject.transform.position, Vector3.right, -90f);
		grid[(int)blocks[78].transform.position.x, (int)blocks[78].transform.position.z] = true;
		UnityEngine.Object.Destroy(blocks[78].gameObject);
		UnityEngine.Object.Instantiate(redgem, new Vector3(blocks[405].transform.position.x, blocks[405].transform.position.y + 2.5f, blocks[405].transform.position.z), base.transform.rotation);
		grid[(int)blocks[405].transform.position.x, (int)blocks[405].transform.position.z] = true;
		UnityEngine.Object.Instantiate(redgem, new Vector3(blocks[92].transform.position.x, blocks[92].transform.position.y + 2.5f, blocks[92].transform.position.z), base.transform.rotation);
		grid[(int)blocks[92].transform.position.x, (int)blocks[92].transform.position.z] = true;
		UnityEngine.Object.Instantiate(redgem, new Vector3(blocks[117].transform.position.x, blocks[117].transform.position.y + 2.5f, blocks[117].transform.position.z), base.transform.rotation);
		grid[(int)blocks[117].transform.position.x, (int)blocks[117].transform.position.z] = true;
		redGems = 3;
		int num8 = default(int);
		// Range(0, 550) covers every tile; an occupied or destroyed tile means no fourth random
		// red gem appears.
		num8 = UnityEngine.Random.Range(0, 550);
		if (getPos(num8) == 0)
		{
			UnityEngine.Object.Instantiate(redgem, new Vector3(blocks[num8].transform.position.x, blocks[num8].transform.position.y + 2.5f, blocks[num8].transform.position.z), base.transform.rotation);
			grid[(int)blocks[num8].transform.position.x, (int)blocks[num8].transform.position.z] = true;
			redGems = 4;
		}
		// Goal on 545, the sixth tile of the last row of the narrow lower part.
		Block block2 = (Block)UnityEngine.Object.Instantiate(destinationPrefab, new Vector3(blocks[545].transform.position.x, blocks[545].transform.position.y + 1f, blocks[545].transform.position.z), base.transform.rotation);
		grid[(int)blocks[545].transform.position.x, (int)blocks[545].transform.position.z] = true;
		UnityEngine.Object.Destroy(blocks[545].gameObject);
		for (i = 0; i < 10; i++)
		{
			// Random pieces are limited to 210..549, below row 7 of the wide part and the lower
			// part.
			num8 = UnityEngine.Random.Range(210, 550);
			if (getPos(num8) == 0)
			{
				makeNewTower(num8);
			}
		}
		for (i = 0; i < 20; i++)
		{
			num8 = UnityEngine.Random.Range(210, 550);
			if (getPos(num8) == 0)
			{
				makeNewGemTower(num8);
				// This reroll is overwritten at the top of the next pass.
				num8 = UnityEngine.Random.Range(210, 550);
			}
		}
		for (i = 0; i < 20; i++)
		{
			num8 = UnityEngine.Random.Range(210, 550);
			if (getPos(num8) == 0)
			{
				makeNewGhost(num8);
				num8 = UnityEngine.Random.Range(210, 550);
			}
		}
		for (i = 0; i < 15; i++)
		{
			num8 = UnityEngine.Random.Range(210, 550);
			if (getPos(num8) == 0)
			{
				UnityEngine.Object.Instantiate(greengem, new Vector3(blocks[num8].transform.position.x, blocks[num8].transform.position.y + 2.5f, blocks[num8].transform.position.z), base.transform.rotation);
				grid[(int)blocks[num8].transform.position.x, (int)blocks[num8].transform.position.z] = true;
			}
		}
		// Hero on tile 13, row 0 column 13, between the two gem tower walls.
		CreateCharacter(13);
	}

	public virtual void Level5Init()
	{
		// Two parts: 20 rows of 10 columns (200 tiles), then 10 rows of 30 columns (300 tiles),
		// 500 in all.
		int num = 10;
		int num2 = 30;
		int num3 = 20;
		int num4 = 10;
		blocks = new Block[num * num3 + num4 * num2];
		Debug.LogError(num * num3 + num4 * num2);
		int i = 0;
		int num5 = 0;
		int num6 = 0;
		for (i = 0; i < length; i++)
		{
			for (num5 = 0; num5 < width; num5++)
			{
				// Rows 20..29 are 30 tiles wide, so tile index there is 200 + (row - 20) * 30 +
				// column.
				if (i < num3 && num5 < num || (i < num3 + num4 && i >= num3 && num5 < num2))
				{
					Debug.Log(num6);
					valid[i, num5] = true;
					Block block = (Block)UnityEngine.Object.Instantiate(blockPrefab, new Vector3(base.transform.position.x + (float)num5 * distanceBetweenTiles, base.transform.position.y, base.transform.position.z + (float)i * distanceBetweenTiles), base.transform.rotation);
					blocks[num6] = block;
					num6++;
					grid[(int)block.transform.position.x, (int)block.transform.position.z] = false;
				}
				else
				{
					valid[i, num5] = false;
				}
			}
		}
		numBlocks = num6;
		for (i = 0; i < tilesPerRow; i++)
		{
			Block block2 = (Block)UnityEngine.Object.Instantiate(towerPrefab, new Vector3(blocks[80 + i].transform.position.x, blocks[80 + i].transform.position.y + 2f, blocks[80 + i].transform.position.z), base.transform.rotation);
			block2.breakable = true;
			grid[(int)blocks[80 + i].transform.position.x, (int)blocks[80 + i].transform.position.z] = true;
			block2.pos = 80 + i;
		}
		linecomplete[80 / tilesPerRow] = true;
		for (i = 0; i < tilesPerRow; i++)
		{
			Block block3 = (Block)UnityEngine.Object.Instantiate(gemTowerPrefab, new Vector3(blocks[100 + i].transform.position.x, blocks[100 + i].transform.position.y + 2f, blocks[100 + i].transform.position.z), base.transform.rotation);
			block3.breakable = true;
			grid[(int)blocks[100 + i].transform.position.x, (int)blocks[100 + i].transform.position.z] = true;
			block3.pos = 100 + i;
		}
		linecomplete[100 / tilesPerRow] = true;
		for (i = 0; i < tilesPerRow; i++)
		{
			// 211 + 30 * i walks column 1 down each of the ten wide rows, making a tower column;
			// the gem towers follow in column 2.
			Block block4 = (Block)UnityEngine.Object.Instantiate(towerPrefab, new Vector3(blocks[211 + 30 * i].transform.position.x, blocks[211 + 30 * i].transform.position.y + 2f, blocks[211 + 30 * i].transform.position.z), base.transform.rotation);
			block4.breakable = true;
			grid[(int)blocks[211 + 30 * i].transform.position.x, (int)blocks[211 + 30 * i].transform.position.z] = true;
			block4.pos = 211 + 30 * i;
		}
		for (i = 0; i < tilesPerRow; i++)
		{
			Block block5 = (Block)UnityEngine.Object.Instantiate(gemTowerPrefab, new Vector3(blocks[212 + 30 * i].transform.position.x, blocks[212 + 30 * i].transform.position.y + 2f, blocks[212 + 30 * i].transform.position.z), base.transform.rotation);
			block5.breakable = true;
			grid[(int)blocks[212 + 30 * i].transform.position.x, (int)blocks[212 + 30 * i].transform.position.z] = true;
			block5.pos = 212 + 30 * i;
		}
		GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(fountain, new Vector3(blocks[9].transform.position.x, blocks[9].transform.position.y + 2f, blocks[9].transform.position.z), base.transform.rotation);
		gameObject.transform.RotateAround(gameObject.transform.position, Vector3.right, -90f);
		grid[(int)blocks[9].transform.position.x, (int)blocks[9].transform.position.z] = true;
		UnityEngine.Object.Destroy(blocks[9].gameObject);
		// Red gems on 210 and 219 are columns 0 and 9 of the first wide row; 400 and 450 are
		// column 0 of rows 26 and 27.
		UnityEngine.Object.Instantiate(redgem, new Vector3(blocks[210].transform.position.x, blocks[210].transform.position.y + 2.5f, blocks[210].transform.position.z), base.transform.rotation);
		grid[(int)blocks[210].transform.position.x, (int)blocks[210].transform.position.z] = true;
		UnityEngine.Object.Instantiate(redgem, new Vector3(blocks[219].transform.position.x, blocks[219].transform.position.y + 2.5f, blocks[219].transform.position.z), base.transform.rotation);
		grid[(int)blocks[219].transform.position.x, (int)blocks[219].transform.position.z] = true;
		UnityEngine.Object.Instantiate(redgem, new Vector3(blocks[450].transform.position.x, blocks[450].transform.position.y + 2.5f, blocks[450].transform.position.z), base.transform.rotation);
		grid[(int)blocks[450].transform.position.x, (int)blocks[450].transform.position.z] = true;
		UnityEngine.Object.Instantiate(redgem, new Vector3(blocks[400].transform.position.x, blocks[400].transform.position.y + 2.5f, blocks[400].transform.position.z), base.transform.rotation);
		grid[(int)blocks[400].transform.position.x, (int)blocks[400].transform.position.z] = true;
		redGems = 4;
		// Goal on 438, column 8 of the sixth wide row.
		Block block6 = (Block)UnityEngine.Object.Instantiate(destinationPrefab, new Vector3(blocks[438].transform.position.x, blocks[438].transform.position.y + 1f, blocks[438].transform.position.z), base.transform.rotation);
		grid[(int)blocks[438].transform.position.x, (int)blocks[438].transform.position.z] = true;
		UnityEngine.Object.Destroy(blocks[438].gameObject);
		int num7 = default(int);
		int num8 = default(int);
		for (i = 0; i < 30; i++)
		{
			num7 = UnityEngine.Random.Range(20, 480);
			if (getPos(num7) == 0)
			{
				num8 = UnityEngine.Random.Range(0, 2);
				if (num8 == 1)
				{
					UnityEngine.Object.Instantiate(greengem, new Vector3(blocks[num7].transform.position.x, blocks[num7].transform.position.y + 2.5f, blocks[num7].transform.position.z), base.transform.rotation);
				}
				else
				{
					UnityEngine.Object.Instantiate(orangegem, new Vector3(blocks[num7].transform.position.x, blocks[num7].transform.position.y + 2.5f, blocks[num7].transform.position.z), base.transform.rotation);
				}
			}
		}
		for (i = 0; i < 50; i++)
		{
			num7 = UnityEngine.Random.Range(100, 480);
			if (getPos(num7) == 0)
			{
				num8 = UnityEngine.Random.Range(0, 2);
				if (num8 == 1)
				{
					makeNewGhost(num7);
				}
				else
				{
					makeNewGemTower(num7);
				}
			}
		}
		for (i = 0; i < 50; i++)
		{
			num7 = UnityEngine.Random.Range(100, 480);
			if (getPos(num7) == 0)
			{
				makeNewTower(num7);
			}
		}
		CreateCharacter(13);
	}

	public virtual void Level6Init()
	{
		// Shape: a 5 by 10 strip at columns 15..19, then a 35 wide 5 row band, then three 10 row
		// strips at columns 0..9, 15..19 and 25..44.
		int num = 5;
		int num2 = 15;
		int num3 = 35;
		int num4 = 10;
		int num5 = 5;
		// The array is sized for 525 tiles; the shape adds more, so filling past that throws
		// during the loop.
		blocks = new Block[num * num4 + num3 * num5 + 250];
		int i = 0;
		int num6 = 0;
		int num7 = 0;
		for (i = 0; i < length; i++)
		{
			for (num6 = 0; num6 < width; num6++)
			{
				if ((i < num4 && num6 >= num2 && num6 < num + num2) || (i < num4 + num5 && i >= num4 && num6 < num3) || (i < num4 * 2 + num5 && i >= num4 + num5 && num6 < num * 2) || (i < num4 * 2 + num5 && i >= num4 + num5 && num6 < num2 + num && num6 >= num2) || (i < num4 * 2 + num5 && i >= num4 + num5 && num6 < num2 * 2 + num && num6 >= num2 + num * 2))
				{
					valid[i, num6] = true;
					Block block = (Block)UnityEngine.Object.Instantiate(blockPrefab, new Vector3(base.transform.position.x + (float)num6 * distanceBetweenTiles, base.transform.position.y, base.transform.position.z + (float)i * distanceBetweenTiles), base.transform.rotation);
					blocks[num7] = block;
					num7++;
					grid[(int)block.transform.position.x, (int)block.transform.position.z] = false;
				}
				else
				{
					valid[i, num6] = false;
				}
			}
		}
		// The hero is created before numBlocks is set; numBlocks keeps the value from the
		// inspector or the last level.
		CreateCharacter(11);
		for (i = 0; i < tilesPerRow; i++)
		{
			Block block2 = (Block)UnityEngine.Object.Instantiate(towerPrefab, new Vector3(blocks[80 + i].transform.position.x, blocks[80 + i].transform.position.y + 2f, blocks[80 + i].transform.position.z), base.transform.rotation);
			block2.breakable = true;
			grid[(int)blocks[80 + i].transform.position.x, (int)blocks[80 + i].transform.position.z] = true;
			block2.pos = 80 + i;
		}
		linecomplete[80 / tilesPerRow] = true;
		for (i = 0; i < tilesPerRow; i++)
		{
			Block block3 = (Block)UnityEngine.Object.Instantiate(gemTowerPrefab, new Vector3(blocks[100 + i].transform.position.x, blocks[100 + i].transform.position.y + 2f, blocks[100 + i].transform.position.z), base.transform.rotation);
			block3.breakable = true;
			grid[(int)blocks[100 + i].transform.position.x, (int)blocks[100 + i].transform.position.z] = true;
			block3.pos = 100 + i;
		}
		linecomplete[100 / tilesPerRow] = true;
		// Five towers and five gem towers, half as many as level 5, along the same 30 step
		// pattern.
		for (i = 0; i < tilesPerRow / 2; i++)
		{
			Block block4 = (Block)UnityEngine.Object.Instantiate(towerPrefab, new Vector3(blocks[211 + 30 * i].transform.position.x, blocks[211 + 30 * i].transform.position.y + 2f, blocks[211 + 30 * i].transform.position.z), base.transform.rotation);
			block4.breakable = true;
			grid[(int)blocks[211 + 30 * i].transform.position.x, (int)blocks[211 + 30 * i].transform.position.z] = true;
			block4.pos = 211 + 30 * i;
		}
		for (i = 0; i < tilesPerRow / 2; i++)
		{
			Block block5 = (Block)UnityEngine.Object.Instantiate(gemTowerPrefab, new Vector3(blocks[212 + 30 * i].transform.position.x, blocks[212 + 30 * i].transform.position.y + 2f, blocks[212 + 30 * i].transform.position.z), base.transform.rotation);
			block5.breakable = true;
			grid[(int)blocks[212 + 30 * i].transform.position.x, (int)blocks[212 + 30 * i].transform.position.z] = true;
			block5.pos = 212 + 30 * i;
		}
		GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(fountain, new Vector3(blocks[9].transform.position.x, blocks[9].transform.position.y + 2f, blocks[9].transform.position.z), base.transform.rotation);
		gameObject.transform.RotateAround(gameObject.transform.position, Vector3.right, -90f);
		grid[(int)blocks[9].transform.position.x, (int)blocks[9].transform.position.z] = true;
		UnityEngine.Object.Destroy(blocks[9].gameObject);
		UnityEngine.Object.Instantiate(redgem, new Vector3(blocks[210].transform.position.x, blocks[210].transform.position.y + 2.5f, blocks[210].transform.position.z), base.transform.rotation);
		grid[(int)blocks[210].transform.position.x, (int)blocks[210].transform.position.z] = true;
		UnityEngine.Object.Instantiate(redgem, new Vector3(blocks[219].transform.position.x, blocks[219].transform.position.y + 2.5f, blocks[219].transform.position.z), base.transform.rotation);
		grid[(int)blocks[219].transform.position.x, (int)blocks[219].transform.position.z] = true;
		UnityEngine.Object.Instantiate(redgem, new Vector3(blocks[400].transform.position.x, blocks[400].transform.position.y + 2.5f, blocks[400].transform.position.z), base.transform.rotation);
		grid[(int)blocks[400].transform.position.x, (int)blocks[400].transform.position.z] = true;
		UnityEngine.Object.Instantiate(redgem, new Vector3(blocks[409].transform.position.x, blocks[409].transform.position.y + 2.5f, blocks[409].transform.position.z), base.transform.rotation);
		grid[(int)blocks[409].transform.position.x, (int)blocks[409].transform.position.z] = true;
		UnityEngine.Object.Instantiate(redgem, new Vector3(blocks[310].transform.position.x, blocks[310].transform.position.y + 2.5f, blocks[310].transform.position.z), base.transform.rotation);
		grid[(int)blocks[310].transform.position.x, (int)blocks[310].transform.position.z] = true;
		UnityEngine.Object.Instantiate(redgem, new Vector3(blocks[319].transform.position.x, blocks[319].transform.position.y + 2.5f, blocks[319].transform.position.z), base.transform.rotation);
		grid[(int)blocks[319].transform.position.x, (int)blocks[319].transform.position.z] = true;
		redGems = 6;
		int num8 = default(int);
		// Range(0, 3) gives 0, 1 or 2, so the goal lands on 469, 462 or 455.
		num8 = UnityEngine.Random.Range(0, 3);
		Debug.LogError(num8);
		Block block6 = (Block)UnityEngine.Object.Instantiate(destinationPrefab, new Vector3(blocks[469 - num8 * 7].transform.position.x, blocks[469 - num8 * 7].transform.position.y + 1f, blocks[469 - num8 * 7].transform.position.z), base.transform.rotation);
		grid[(int)blocks[469 - num8 * 7].transform.position.x, (int)blocks[469 - num8 * 7].transform.position.z] = true;
		UnityEngine.Object.Destroy(blocks[469 - num8 * 7].gameObject);
		int num9 = default(int);
		for (i = 0; i < 30; i++)
		{
			num8 = UnityEngine.Random.Range(20, 400);
			if (getPos(num8) == 0)
			{
				num9 = UnityEngine.Random.Range(0, 2);
				if (num9 == 1)
				{
					UnityEngine.Object.Instantiate(greengem, new Vector3(blocks[num8].transform.position.x, blocks[num8].transform.position.y + 2.5f, blocks[num8].transform.position.z), base.transform.rotation);
				}
				else
				{
					UnityEngine.Object.Instantiate(orangegem, new Vector3(blocks[num8].transform.position.x, blocks[num8].transform.position.y + 2.5f, blocks[num8].transform.position.z), base.transform.rotation);
				}
			}
		}
		for (i = 0; i < 70; i++)
		{
			num8 = UnityEngine.Random.Range(100, 480);
			if (getPos(num8) == 0)
			{
				num9 = UnityEngine.Random.Range(0, 2);
				if (num9 == 1)
				{
					makeNewGhost(num8);
				}
				else
				{
					makeNewGemTower(num8);
				}
			}
		}
		for (i = 0; i < 70; i++)
		{
			num8 = UnityEngine.Random.Range(100, 400);
			if (getPos(num8) == 0)
			{
				makeNewTower(num8);
			}
		}
	}

	public virtual void Level7Init()
	{
		int num = 30;
		int num2 = 10;
		int num3 = 20;
		int num4 = 10;
		// Three 10 row bands: 30 wide, 10 wide at columns 10..19, then 30 wide, 300 + 100 + 300 =
		// 700 tiles.
		blocks = new Block[num * num4 + num2 * num4 + num * num4];
		int i = 0;
		int num5 = 0;
		int num6 = 0;
		for (i = 0; i < length; i++)
		{
			for (num5 = 0; num5 < width; num5++)
			{
				if ((i < num4 && num5 < num) || (i < num4 * 2 && i >= num4 && num5 < num3 && num5 >= num2) || (i < num4 * 3 && i >= num4 * 2 && num5 < num))
				{
					valid[i, num5] = true;
					Block block = (Block)UnityEngine.Object.Instantiate(blockPrefab, new Vector3(base.transform.position.x + (float)num5 * distanceBetweenTiles, base.transform.position.y, base.transform.position.z + (float)i * distanceBetweenTiles), base.transform.rotation);
					blocks[num6] = block;
					num6++;
					grid[(int)block.transform.position.x, (int)block.transform.position.z] = false;
				}
				else
				{
					valid[i, num5] = false;
				}
			}
		}
		numBlocks = num6;
		// Hero on 345, column 5 of the first row of the narrow middle band.
		CreateCharacter(345);
		GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(fountain, new Vector3(blocks[341].transform.position.x, blocks[341].transform.position.y + 2f, blocks[341].transform.position.z), base.transform.rotation);
		gameObject.transform.RotateAround(gameObject.transform.position, Vector3.right, -90f);
		grid[(int)blocks[341].transform.position.x, (int)blocks[341].transform.position.z] = true;
		UnityEngine.Object.Destroy(blocks[341].gameObject);
		// The true goal and three false goals use the same height and all replace their tile.
		UnityEngine.Object.Instantiate(destinationPrefab, new Vector3(blocks[154].transform.position.x, blocks[154].transform.position.y + 2f, blocks[154].transform.position.z), base.transform.rotation);
		grid[(int)blocks[154].transform.position.x, (int)blocks[154].transform.position.z] = true;
		UnityEngine.Object.Destroy(blocks[154].gameObject);
		UnityEngine.Object.Instantiate(falseDestinationPrefab, new Vector3(blocks[174].transform.position.x, blocks[174].transform.position.y + 2f, blocks[174].transform.position.z), base.transform.rotation);
		grid[(int)blocks[174].transform.position.x, (int)blocks[174].transform.position.z] = true;
		UnityEngine.Object.Destroy(blocks[174].gameObject);
		UnityEngine.Object.Instantiate(falseDestinationPrefab, new Vector3(blocks[554].transform.position.x, blocks[554].transform.position.y + 2f, blocks[554].transform.position.z), base.transform.rotation);
		grid[(int)blocks[554].transform.position.x, (int)blocks[554].transform.position.z] = true;
		UnityEngine.Object.Destroy(blocks[554].gameObject);
		UnityEngine.Object.Instantiate(falseDestinationPrefab, new Vector3(blocks[574].transform.position.x, blocks[574].transform.position.y + 2f, blocks[574].transform.position.z), base.transform.rotation);
		grid[(int)blocks[574].transform.position.x, (int)blocks[574].transform.position.z] = true;
		UnityEngine.Object.Destroy(blocks[574].gameObject);
		for (i = 0; i < 5; i++)
		{
			// Each pass covers two 30 tile rows; i runs 0..4, so the pieces span rows 0..9 and the
			// mirrored bottom band at 400..
			makeNewGemTower(8 + 30 * i * 2);
			makeNewGhost(39 + 30 * i * 2);
			makeNewGemTower(21 + 30 * i * 2);
			makeNewGhost(50 + 30 * i * 2);
			makeNewGemTower(408 + 30 * i * 2);
			makeNewGhost(439 + 30 * i * 2);
			makeNewGemTower(421 + 30 * i * 2);
			makeNewGhost(450 + 30 * i * 2);
			// Red gems at columns 0 and 29 of every other row in the top and bottom bands, four
			// per pass.
			UnityEngine.Object.Instantiate(redgem, new Vector3(blocks[0 + 60 * i].transform.position.x, blocks[0 + 60 * i].transform.position.y + 2.5f, blocks[0 + 60 * i].transform.position.z), base.transform.rotation);
			grid[(int)blocks[0 + 60 * i].transform.position.x, (int)blocks[0 + 60 * i].transform.position.z] = true;
			UnityEngine.Object.Instantiate(redgem, new Vector3(blocks[400 + 60 * i].transform.position.x, blocks[400 + 60 * i].transform.position.y + 2.5f, blocks[400 + 60 * i].transform.position.z), base.transform.rotation);
			grid[(int)blocks[400 + 60 * i].transform.position.x, (int)blocks[400 + 60 * i].transform.position.z] = true;
			UnityEngine.Object.Instantiate(redgem, new Vector3(blocks[29 + 60 * i].transform.position.x, blocks[29 + 60 * i].transform.position.y + 2.5f, blocks[29 + 60 * i].transform.position.z), base.transform.rotation);
			grid[(int)blocks[29 + 60 * i].transform.position.x, (int)blocks[29 + 60 * i].transform.position.z] = true;
			UnityEngine.Object.Instantiate(redgem, new Vector3(blocks[429 + 60 * i].transform.position.x, blocks[429 + 60 * i].transform.position.y + 2.5f, blocks[429 + 60 * i].transform.position.z), base.transform.rotation);
			grid[(int)blocks[429 + 60 * i].transform.position.x, (int)blocks[429 + 60 * i].transform.position.z] = true;
		}
		// 5 passes times 4 red gems gives 20.
		redGems = 20;
	}
}
