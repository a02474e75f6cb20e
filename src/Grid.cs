/*
 * Builds and runs one tile-based level: Start resets the shared static state, then CreateBlocks
 * calls one LevelNInit chosen by level. That method lays out floor tiles, stores them in blocks in
 * creation order, and marks each cell of grid (keyed by the truncated world x and z) as free or
 * taken. It then places towers, ghosts, gems, a fountain and a destination, and spawns the
 * character into the static guy. getPos, checkPos and getNearestBlock read that occupancy, the
 * makeNew helpers add obstacles after setup, and linecomplete holds one flag per group of
 * tilesPerRow indices. OnGUI watches the static state string and loads the next scene on "win" or
 * offers a restart on "lose"; the statics are shared, so Start must finish before any query.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// A Unity component: Start runs once when the scene starts, and OnGUI runs on every GUI event
/// after that.
/// </summary>
[Serializable]
public class Grid : MonoBehaviour
{
	/// <summary>
	/// Floor tile prefab, copied once for every cell that a LevelNInit shape accepts.
	/// </summary>
	public Block blockPrefab;

	/// <summary>
	/// Spawned by CreateCharacter when the stored gender preference is exactly 1.
	/// </summary>
	public Character characterPrefab;

	/// <summary>
	/// Static, so it holds the character from the latest CreateCharacter call, shared by every
	/// Grid; getNearestBlock reads its x and z.
	/// </summary>
	[NonSerialized]
	public static Character guy;

	/// <summary>
	/// Spawned by CreateCharacter for any gender value other than 1, including the default 0 when
	/// nothing is stored.
	/// </summary>
	public Character characterPrefab2;

	/// <summary>
	/// Used by makeNewTower and by the fixed tower rows in the level setups.
	/// </summary>
	public Block towerPrefab;

	public Block ghostPrefab;

	public Block gemTowerPrefab;

	public Block healPrefab;

	/// <summary>
	/// Copied onto one tile per level that has one; the copy is turned -90 degrees about the x axis
	/// and the tile under it is destroyed.
	/// </summary>
	public GameObject fountain;

	/// <summary>
	/// Green and orange gems are placed without being counted; in most levels they also leave their
	/// cell marked free.
	/// </summary>
	public GameObject greengem;

	/// <summary>
	/// Each red gem marks its cell taken and is counted in redGems.
	/// </summary>
	public GameObject redgem;

	public GameObject orangegem;

	/// <summary>
	/// Goal object; the setups mark its cell taken and destroy the tile beneath it.
	/// </summary>
	public Block destinationPrefab;

	/// <summary>
	/// Used only by Level7Init, for three decoys next to the real destination.
	/// </summary>
	public Block falseDestinationPrefab;

	/// <summary>
	/// Width of the index groups that updateComplete and linecomplete treat as rows.
	/// </summary>
	[NonSerialized]
	public static int tilesPerRow = 10;

	/// <summary>
	/// Sizes only linecomplete: with the default 500 and a row width of 10, there are 50 row flags.
	/// </summary>
	public int numberOfBlocks;

	/// <summary>
	/// Column bound of the layout loops (j &lt; width); together with length it also sizes valid.
	/// </summary>
	public int width;

	public int length;

	/// <summary>
	/// Filled as valid[row, column], true where a tile was created; it is allocated as [width,
	/// length], both 50 by default.
	/// </summary>
	[NonSerialized]
	public static bool[,] valid;

	/// <summary>
	/// OnGUI acts on "win" and "lose", Restart sets "loading", and Start sets "inGame" after the
	/// build.
	/// </summary>
	[NonSerialized]
	public static string state = "inGame";

	/// <summary>
	/// Set by most LevelNInit methods to the number of tiles made, which bounds the scan in
	/// getNearestBlock.
	/// </summary>
	public int numBlocks;

	/// <summary>
	/// Tile spacing in world units. Because grid cells come from truncated coordinates, a spacing
	/// below 1 would map neighbouring tiles onto the same cell.
	/// </summary>
	public float distanceBetweenTiles;

	/// <summary>
	/// Tiles in creation order: rows from low z to high z, and left to right within each row of the
	/// current shape.
	/// </summary>
	[NonSerialized]
	public static Block[] blocks;

	[NonSerialized]
	public static GameObject gemattack;

	/// <summary>
	/// Occupancy by (int)x and (int)z of world position, so every tile position must truncate into
	/// 0..999 or the index throws.
	/// </summary>
	[NonSerialized]
	public static bool[,] grid;

	/// <summary>
	/// Flag per index group: entry k covers indices k*10 through k*10+9.
	/// </summary>
	[NonSerialized]
	public static bool[] linecomplete;

	/// <summary>
	/// Set by each LevelNInit to the number of red gems it placed.
	/// </summary>
	[NonSerialized]
	public static int redGems;

	/// <summary>
	/// Picks the layout in CreateBlocks and builds the scene names in OnGUI and loadNextLevel.
	/// </summary>
	public int level;

	/// <summary>
	/// Sets defaults only; Unity applies serialized inspector values after construction, so those
	/// win.
	/// </summary>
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
		// Statics survive scene loads, so a fresh grid is needed each time or stale occupancy from
		// the last level would remain.
		grid = new bool[1000, 1000];
		valid = new bool[width, length];
		// One flag per ten indices: 500 / 10 = 50 entries.
		linecomplete = new bool[numberOfBlocks / tilesPerRow];
		for (int i = 0; i < numberOfBlocks / tilesPerRow; i++)
		{
			linecomplete[i] = false;
		}
		// Zeroed before the build so that a level placing no red gems does not keep the previous
		// count.
		redGems = 0;
		CreateBlocks();
		// Set after the build, so anything reading state sees "inGame" only once the tiles and
		// character exist.
		state = "inGame";
	}

	/// <summary>
	/// state is written elsewhere; while it is "win", every OnGUI call runs loadNextLevel until the
	/// scene changes.
	/// </summary>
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
				// Reloads the current level by scene name, e.g. level 3 gives "Level 3";
				// RuntimeServices.op_Addition joins the string and the number.
				Application.LoadLevel((string)RuntimeServices.op_Addition("Level ", level.ToString()));
			}
		}
	}

	/// <summary>
	/// Stores level + 1 under "level" and then picks a scene: "End" after level 7, cut scenes
	/// before levels 2 and 7, and otherwise the numbered level. The stored value is already the
	/// next level when a cut scene loads.
	/// </summary>
	public virtual void loadNextLevel()
	{
		int nextLevel = level + 1;
		PlayerPrefs.SetInt("level", nextLevel);
		if (level == 7)
		{
			Application.LoadLevel("End");
		}
		else if (nextLevel == 2)
		{
			// Reached from level 1.
			Application.LoadLevel("CutScene2");
		}
		else if (nextLevel == 7)
		{
			// Reached from level 6.
			Application.LoadLevel("CutScene3");
		}
		else
		{
			// e.g. level 3 stores 4 and loads "Level 4".
			Application.LoadLevel((string)RuntimeServices.op_Addition("Level ", nextLevel.ToString()));
		}
	}

	/// <summary>
	/// Reloads the scene by build index; the new Grid's Start then rebuilds every static and sets
	/// state back to "inGame".
	/// </summary>
	public virtual void Restart()
	{
		state = "loading";
		Application.LoadLevel(Application.loadedLevel);
	}

	/// <summary>
	/// Recomputes the flag for the ten-index group holding pos, stopping at the first tile whose
	/// getPos result compares equal to false. The groups match map rows only where the shape is ten
	/// tiles wide. pos / tilesPerRow must be below the length of linecomplete.
	/// </summary>
	public virtual void updateComplete(int pos)
	{
		bool flag = true;
		// Rounds down to the group start, e.g. pos 37 becomes 30, so indices 30..39 are checked.
		pos -= pos % tilesPerRow;
		for (int i = 0; i < tilesPerRow; i++)
		{
			// getPos gives 1, 0 or -1, and the comparison with false goes through the Boo
			// runtime's equality rules.
			if (RuntimeServices.EqualityOperator(getPos(pos + i), false))
			{
				flag = false;
				break;
			}
		}
		// e.g. start 30 writes linecomplete[3].
		linecomplete[pos / tilesPerRow] = flag;
	}

	/// <summary>
	/// Puts a gem tower 2 units above tile pos and marks its cell taken. It does not check the cell
	/// first, leaves the tile in place, does not update linecomplete, and has no try, so a bad pos
	/// throws.
	/// </summary>
	public virtual void makeNewGemTower(int pos)
	{
		Block block = (Block)UnityEngine.Object.Instantiate(gemTowerPrefab, new Vector3(blocks[pos].transform.position.x, blocks[pos].transform.position.y + 2f, blocks[pos].transform.position.z), base.transform.rotation);
		block.breakable = true;
		grid[(int)blocks[pos].transform.position.x, (int)blocks[pos].transform.position.z] = true;
		block.pos = pos;
	}

	/// <summary>
	/// Works like makeNewGemTower but uses towerPrefab.
	/// </summary>
	public virtual void makeNewTower(int pos)
	{
		Block block = (Block)UnityEngine.Object.Instantiate(towerPrefab, new Vector3(blocks[pos].transform.position.x, blocks[pos].transform.position.y + 2f, blocks[pos].transform.position.z), base.transform.rotation);
		block.breakable = true;
		grid[(int)blocks[pos].transform.position.x, (int)blocks[pos].transform.position.z] = true;
		block.pos = pos;
	}

	/// <summary>
	/// Puts a ghost 2.5 units above tile pos, turned 180 degrees about the vertical axis, and marks
	/// the cell taken.
	/// </summary>
	public virtual void makeNewGhost(int pos)
	{
		Block block = (Block)UnityEngine.Object.Instantiate(ghostPrefab, new Vector3(blocks[pos].transform.position.x, blocks[pos].transform.position.y + 2.5f, blocks[pos].transform.position.z), base.transform.rotation);
		block.breakable = true;
		block.transform.Rotate(Vector3.up * 180f);
		grid[(int)blocks[pos].transform.position.x, (int)blocks[pos].transform.position.z] = true;
		block.pos = pos;
	}

	/// <summary>
	/// Takes a group index, not a tile index: tile 37 belongs to group 3.
	/// </summary>
	public virtual bool getLineComplete(int pos)
	{
		return linecomplete[pos];
	}

	/// <summary>
	/// Static, so it can be called without a Grid instance.
	/// </summary>
	public static void makeLineCompleteFalse(int pos)
	{
		linecomplete[pos] = false;
	}

	/// <summary>
	/// Despite the name, it returns a random free tile within 3 units of guy, not the closest one.
	/// The index is returned boxed as object, or -1 when no tile qualifies.
	/// </summary>
	public virtual object getNearestBlock()
	{
		UnityScript.Lang.Array candidates = new UnityScript.Lang.Array();
		for (int i = 0; i < numBlocks; i++)
		{
			// Any failure on one tile, such as a missing or destroyed object, skips only that
			// tile.
			try
			{
				// The squared distance avoids a square root: guy at (3,5) and tile at (5,6) give 4
				// + 1 = 5.
				float distance = guy.x - blocks[i].transform.position.x;
				float dz = guy.z - blocks[i].transform.position.z;
				distance = distance * distance + dz * dz;
				// The test is strict, so 5 qualifies but a tile exactly 3 away (9) does not. Tiles
				// with getPos 1 or -1 are left out.
				if (!(distance >= 9f) && getPos(i) == 0)
				{
					candidates.push(i);
				}
			}
			catch (Exception)
			{
			}
		}
		if (candidates.length != 0)
		{
			// The integer Range excludes its maximum, so every candidate can be picked.
			int pick = UnityEngine.Random.Range(0, candidates.length);
			return candidates[pick];
		}
		return -1;
	}

	/// <summary>
	/// Returns 1 if the tile's cell is taken and 0 if it is free. Any exception gives -1: an index
	/// outside blocks, an empty slot, a destroyed tile, or a grid index out of range. Random
	/// placements use this to skip such positions.
	/// </summary>
	public virtual int getPos(int pos)
	{
		try
		{
			return checkPos(blocks[pos].transform.position.x, blocks[pos].transform.position.z) ? 1 : 0;
		}
		catch (Exception)
		{
			return -1;
		}
	}

	public virtual bool checkPos(float x, float z)
	{
		// The casts truncate, e.g. 4.9 becomes 4; negative or 1000+ coordinates throw.
		return grid[(int)x, (int)z];
	}

	/// <summary>
	/// Spawns the character above tile pos and stores it in the static guy, which replaces any
	/// earlier reference. blocks must already be filled.
	/// </summary>
	public virtual void CreateCharacter(int pos)
	{
		// GetInt returns 0 when the key is missing, which selects characterPrefab2.
		int gender = PlayerPrefs.GetInt("gender");
		float x = blocks[pos].transform.position.x;
		float z = blocks[pos].transform.position.z;
		Transform model = null;
		if (gender == 1)
		{
			// The height comes from the Grid's own y plus 2.5, not from the tile's y.
			guy = (Character)UnityEngine.Object.Instantiate(characterPrefab, new Vector3(x, base.transform.position.y + 2.5f, z), base.transform.rotation);
			model = guy.transform.GetChild(0);
			// Only the first child model is turned; the Character root keeps the Grid's rotation.
			model.transform.Rotate(Vector3.up * -180f);
			// x and z are stored on the character because getNearestBlock measures distance with
			// them.
			guy.x = x;
			guy.z = z;
			guy.direction = 0;
		}
		else
		{
			guy = (Character)UnityEngine.Object.Instantiate(characterPrefab2, new Vector3(x, base.transform.position.y + 2.5f, z), base.transform.rotation);
			model = guy.transform.GetChild(0);
			model.transform.Rotate(Vector3.up * -180f);
			guy.x = x;
			guy.z = z;
			guy.direction = 0;
		}
	}

	/// <summary>
	/// A level outside 0..7 builds nothing, leaving blocks as the previous level set it.
	/// </summary>
	public virtual void CreateBlocks()
	{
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

	/// <summary>
	/// A 10 by 50 board; a tile's index is row * 10 + column.
	/// </summary>
	public virtual void Level0Init()
	{
		int columns = 10;
		int rows = 50;
		blocks = new Block[columns * rows];
		int i = 0;
		int j = 0;
		int count = 0;
		// The loops cover the full length by width area, but only rows 0..49 and columns 0..9 get
		// tiles.
		for (i = 0; i < length; i++)
		{
			for (j = 0; j < width; j++)
			{
				if (i < rows && j < columns)
				{
					valid[i, j] = true;
					// Tile (row i, column j) sits at the Grid's position plus j along x and i
					// along z, scaled by distanceBetweenTiles.
					Block block = (Block)UnityEngine.Object.Instantiate(blockPrefab, new Vector3(base.transform.position.x + j * distanceBetweenTiles, base.transform.position.y, base.transform.position.z + i * distanceBetweenTiles), base.transform.rotation);
					blocks[count] = block;
					count++;
					grid[(int)block.transform.position.x, (int)block.transform.position.z] = false;
				}
				else
				{
					valid[i, j] = false;
				}
			}
		}
		// 500 here.
		numBlocks = count;
		// Index 9 is row 0, column 9.
		GameObject fountainObject = (GameObject)UnityEngine.Object.Instantiate(fountain, new Vector3(blocks[9].transform.position.x, blocks[9].transform.position.y + 2f, blocks[9].transform.position.z), base.transform.rotation);
		fountainObject.transform.RotateAround(fountainObject.transform.position, Vector3.right, -90f);
		grid[(int)blocks[9].transform.position.x, (int)blocks[9].transform.position.z] = true;
		// The cell stays marked taken. Destroy completes at the end of the frame, after which
		// getPos on 9 returns -1; either way it never returns 0.
		UnityEngine.Object.Destroy(blocks[9].gameObject);
		// A full tower wall on row 4 (indices 40..49).
		for (i = 0; i < tilesPerRow; i++)
		{
			Block tower = (Block)UnityEngine.Object.Instantiate(towerPrefab, new Vector3(blocks[40 + i].transform.position.x, blocks[40 + i].transform.position.y + 2f, blocks[40 + i].transform.position.z), base.transform.rotation);
			tower.breakable = true;
			grid[(int)blocks[40 + i].transform.position.x, (int)blocks[40 + i].transform.position.z] = true;
			tower.pos = 40 + i;
		}
		// 40 / 10 gives group 4.
		linecomplete[40 / tilesPerRow] = true;
		for (i = 0; i < tilesPerRow; i++)
		{
			// A gem tower wall on row 6 (indices 60..69).
			Block gemTower = (Block)UnityEngine.Object.Instantiate(gemTowerPrefab, new Vector3(blocks[60 + i].transform.position.x, blocks[60 + i].transform.position.y + 2f, blocks[60 + i].transform.position.z), base.transform.rotation);
			gemTower.breakable = true;
			grid[(int)blocks[60 + i].transform.position.x, (int)blocks[60 + i].transform.position.z] = true;
			gemTower.pos = 60 + i;
		}
		linecomplete[60 / tilesPerRow] = true;
		// Red gems at 110 (row 11, column 0) and 119 (row 11, column 9).
		UnityEngine.Object.Instantiate(redgem, new Vector3(blocks[110].transform.position.x, blocks[110].transform.position.y + 2.5f, blocks[110].transform.position.z), base.transform.rotation);
		grid[(int)blocks[110].transform.position.x, (int)blocks[110].transform.position.z] = true;
		UnityEngine.Object.Instantiate(redgem, new Vector3(blocks[119].transform.position.x, blocks[119].transform.position.y + 2.5f, blocks[119].transform.position.z), base.transform.rotation);
		grid[(int)blocks[119].transform.position.x, (int)blocks[119].transform.position.z] = true;
		redGems = 2;
		int pos = 0;
		int choice = 0;
		// Thirty tries over indices 0..349; taken tiles are skipped, so fewer than 30 gems may
		// appear. These gems do not mark grid, so later placements can reuse their tiles.
		for (i = 0; i < 30; i++)
		{
			pos = UnityEngine.Random.Range(0, 350);
			if (getPos(pos) != 0)
			{
				continue;
			}
			choice = UnityEngine.Random.Range(0, 2);
			if (choice == 1)
			{
				UnityEngine.Object.Instantiate(greengem, new Vector3(blocks[pos].transform.position.x, blocks[pos].transform.position.y + 2.5f, blocks[pos].transform.position.z), base.transform.rotation);
			}
			else
			{
				UnityEngine.Object.Instantiate(orangegem, new Vector3(blocks[pos].transform.position.x, blocks[pos].transform.position.y + 2.5f, blocks[pos].transform.position.z), base.transform.rotation);
			}
		}
		// Thirty tries over indices 80..349 (rows 8..34), each placing a ghost or a gem tower with
		// equal odds.
		for (i = 0; i < 30; i++)
		{
			pos = UnityEngine.Random.Range(80, 350);
			if (getPos(pos) == 0)
			{
				choice = UnityEngine.Random.Range(0, 2);
				if (choice == 1)
				{
					makeNewGhost(pos);
				}
				else
				{
					makeNewGemTower(pos);
				}
			}
		}
		// Destination at 305, row 30, column 5, one unit above the tile.
		UnityEngine.Object.Instantiate(destinationPrefab, new Vector3(blocks[305].transform.position.x, blocks[305].transform.position.y + 1f, blocks[305].transform.position.z), base.transform.rotation);
		grid[(int)blocks[305].transform.position.x, (int)blocks[305].transform.position.z] = true;
		UnityEngine.Object.Destroy(blocks[305].gameObject);
		// Character starts at index 13, row 1, column 3.
		CreateCharacter(13);
	}

	/// <summary>
	/// Same 10 by 50 board as Level0Init, with tower walls and random towers only.
	/// </summary>
	public virtual void Level1Init()
	{
		int columns = 10;
		int rows = 50;
		blocks = new Block[columns * rows];
		int i = 0;
		int j = 0;
		int count = 0;
		for (i = 0; i < length; i++)
		{
			for (j = 0; j < width; j++)
			{
				if (i < rows && j < columns)
				{
					valid[i, j] = true;
					Block block = (Block)UnityEngine.Object.Instantiate(blockPrefab, new Vector3(base.transform.position.x + j * distanceBetweenTiles, base.transform.position.y, base.transform.position.z + i * distanceBetweenTiles), base.transform.rotation);
					blocks[count] = block;
					count++;
					grid[(int)block.transform.position.x, (int)block.transform.position.z] = false;
				}
				else
				{
					valid[i, j] = false;
				}
			}
		}
		numBlocks = count;
		// The tower wall goes on row 20 (indices 200..209) and flags that row complete.
		for (i = 0; i < tilesPerRow; i++)
		{
			Block tower = (Block)UnityEngine.Object.Instantiate(towerPrefab, new Vector3(blocks[200 + i].transform.position.x, blocks[200 + i].transform.position.y + 2f, blocks[200 + i].transform.position.z), base.transform.rotation);
			tower.breakable = true;
			grid[(int)blocks[200 + i].transform.position.x, (int)blocks[200 + i].transform.position.z] = true;
			tower.pos = 200 + i;
		}
		linecomplete[200 / tilesPerRow] = true;
		// A second tower wall on row 6.
		for (i = 0; i < tilesPerRow; i++)
		{
			Block tower = (Block)UnityEngine.Object.Instantiate(towerPrefab, new Vector3(blocks[60 + i].transform.position.x, blocks[60 + i].transform.position.y + 2f, blocks[60 + i].transform.position.z), base.transform.rotation);
			tower.breakable = true;
			grid[(int)blocks[60 + i].transform.position.x, (int)blocks[60 + i].transform.position.z] = true;
			tower.pos = 60 + i;
		}
		linecomplete[60 / tilesPerRow] = true;
		int pos = 0;
		// Forty tries over indices 70..299, each adding a tower where the tile is free.
		for (i = 0; i < 40; i++)
		{
			pos = UnityEngine.Random.Range(70, 300);
			if (getPos(pos) == 0)
			{
				makeNewTower(pos);
			}
		}
		UnityEngine.Object.Instantiate(destinationPrefab, new Vector3(blocks[305].transform.position.x, blocks[305].transform.position.y + 1f, blocks[305].transform.position.z), base.transform.rotation);
		grid[(int)blocks[305].transform.position.x, (int)blocks[305].transform.position.z] = true;
		UnityEngine.Object.Destroy(blocks[305].gameObject);
		CreateCharacter(13);
	}

	/// <summary>
	/// Same 10 by 50 board, with partial walls, a fountain and random obstacles.
	/// </summary>
	public virtual void Level2Init()
	{
		int columns = 10;
		int rows = 50;
		blocks = new Block[columns * rows];
		int i = 0;
		int j = 0;
		int count = 0;
		for (i = 0; i < length; i++)
		{
			for (j = 0; j < width; j++)
			{
				if (i < rows && j < columns)
				{
					valid[i, j] = true;
					Block block = (Block)UnityEngine.Object.Instantiate(blockPrefab, new Vector3(base.transform.position.x + j * distanceBetweenTiles, base.transform.position.y, base.transform.position.z + i * distanceBetweenTiles), base.transform.rotation);
					blocks[count] = block;
					count++;
					grid[(int)block.transform.position.x, (int)block.transform.position.z] = false;
				}
				else
				{
					valid[i, j] = false;
				}
			}
		}
		numBlocks = count;
		// Towers only on columns 0, 2, 4, 6 and 8 of row 8; the flag below is set directly rather
		// than through updateComplete.
		for (i = 0; i < tilesPerRow; i += 2)
		{
			Block tower = (Block)UnityEngine.Object.Instantiate(towerPrefab, new Vector3(blocks[80 + i].transform.position.x, blocks[80 + i].transform.position.y + 2f, blocks[80 + i].transform.position.z), base.transform.rotation);
			tower.breakable = true;
			grid[(int)blocks[80 + i].transform.position.x, (int)blocks[80 + i].transform.position.z] = true;
			tower.pos = 80 + i;
		}
		linecomplete[80 / tilesPerRow] = true;
		// i takes 1, 5 and 9, so gem towers go on 101, 105 and 109.
		for (i = 1; i < tilesPerRow; i += 4)
		{
			Block gemTower = (Block)UnityEngine.Object.Instantiate(gemTowerPrefab, new Vector3(blocks[100 + i].transform.position.x, blocks[100 + i].transform.position.y + 2f, blocks[100 + i].transform.position.z), base.transform.rotation);
			gemTower.breakable = true;
			grid[(int)blocks[100 + i].transform.position.x, (int)blocks[100 + i].transform.position.z] = true;
			gemTower.pos = 100 + i;
		}
		linecomplete[100 / tilesPerRow] = true;
		// Fountain at index 58, row 5, column 8.
		GameObject fountainObject = (GameObject)UnityEngine.Object.Instantiate(fountain, new Vector3(blocks[58].transform.position.x, blocks[58].transform.position.y + 2f, blocks[58].transform.position.z), base.transform.rotation);
		fountainObject.transform.RotateAround(fountainObject.transform.position, Vector3.right, -90f);
		grid[(int)blocks[58].transform.position.x, (int)blocks[58].transform.position.z] = true;
		UnityEngine.Object.Destroy(blocks[58].gameObject);
		int pos = 0;
		// Random gem towers, then towers, both over indices 100..299.
		for (i = 0; i < 10; i++)
		{
			pos = UnityEngine.Random.Range(100, 300);
			if (getPos(pos) == 0)
			{
				makeNewGemTower(pos);
			}
		}
		for (i = 0; i < 40; i++)
		{
			pos = UnityEngine.Random.Range(100, 300);
			if (getPos(pos) == 0)
			{
				makeNewTower(pos);
			}
		}
		// Gems sit 1.8 units up here and do not mark their cells.
		for (i = 0; i < 10; i++)
		{
			pos = UnityEngine.Random.Range(0, 300);
			if (getPos(pos) != 0)
			{
				continue;
			}
			int choice = UnityEngine.Random.Range(0, 2);
			if (choice == 1)
			{
				UnityEngine.Object.Instantiate(greengem, new Vector3(blocks[pos].transform.position.x, blocks[pos].transform.position.y + 1.8f, blocks[pos].transform.position.z), base.transform.rotation);
			}
			else
			{
				UnityEngine.Object.Instantiate(orangegem, new Vector3(blocks[pos].transform.position.x, blocks[pos].transform.position.y + 1.8f, blocks[pos].transform.position.z), base.transform.rotation);
			}
		}
		UnityEngine.Object.Instantiate(destinationPrefab, new Vector3(blocks[305].transform.position.x, blocks[305].transform.position.y + 1f, blocks[305].transform.position.z), base.transform.rotation);
		grid[(int)blocks[305].transform.position.x, (int)blocks[305].transform.position.z] = true;
		UnityEngine.Object.Destroy(blocks[305].gameObject);
		CreateCharacter(13);
	}

	/// <summary>
	/// Differs from Level0Init only in putting the fountain on index 8 instead of 9.
	/// </summary>
	public virtual void Level3Init()
	{
		int columns = 10;
		int rows = 50;
		blocks = new Block[columns * rows];
		int i = 0;
		int j = 0;
		int count = 0;
		for (i = 0; i < length; i++)
		{
			for (j = 0; j < width; j++)
			{
				if (i < rows && j < columns)
				{
					valid[i, j] = true;
					Block block = (Block)UnityEngine.Object.Instantiate(blockPrefab, new Vector3(base.transform.position.x + j * distanceBetweenTiles, base.transform.position.y, base.transform.position.z + i * distanceBetweenTiles), base.transform.rotation);
					blocks[count] = block;
					count++;
					grid[(int)block.transform.position.x, (int)block.transform.position.z] = false;
				}
				else
				{
					valid[i, j] = false;
				}
			}
		}
		numBlocks = count;
		GameObject fountainObject = (GameObject)UnityEngine.Object.Instantiate(fountain, new Vector3(blocks[8].transform.position.x, blocks[8].transform.position.y + 2f, blocks[8].transform.position.z), base.transform.rotation);
		fountainObject.transform.RotateAround(fountainObject.transform.position, Vector3.right, -90f);
		grid[(int)blocks[8].transform.position.x, (int)blocks[8].transform.position.z] = true;
		UnityEngine.Object.Destroy(blocks[8].gameObject);
		for (i = 0; i < tilesPerRow; i++)
		{
			Block tower = (Block)UnityEngine.Object.Instantiate(towerPrefab, new Vector3(blocks[40 + i].transform.position.x, blocks[40 + i].transform.position.y + 2f, blocks[40 + i].transform.position.z), base.transform.rotation);
			tower.breakable = true;
			grid[(int)blocks[40 + i].transform.position.x, (int)blocks[40 + i].transform.position.z] = true;
			tower.pos = 40 + i;
		}
		linecomplete[40 / tilesPerRow] = true;
		for (i = 0; i < tilesPerRow; i++)
		{
			Block gemTower = (Block)UnityEngine.Object.Instantiate(gemTowerPrefab, new Vector3(blocks[60 + i].transform.position.x, blocks[60 + i].transform.position.y + 2f, blocks[60 + i].transform.position.z), base.transform.rotation);
			gemTower.breakable = true;
			grid[(int)blocks[60 + i].transform.position.x, (int)blocks[60 + i].transform.position.z] = true;
			gemTower.pos = 60 + i;
		}
		linecomplete[60 / tilesPerRow] = true;
		UnityEngine.Object.Instantiate(redgem, new Vector3(blocks[110].transform.position.x, blocks[110].transform.position.y + 2.5f, blocks[110].transform.position.z), base.transform.rotation);
		grid[(int)blocks[110].transform.position.x, (int)blocks[110].transform.position.z] = true;
		UnityEngine.Object.Instantiate(redgem, new Vector3(blocks[119].transform.position.x, blocks[119].transform.position.y + 2.5f, blocks[119].transform.position.z), base.transform.rotation);
		grid[(int)blocks[119].transform.position.x, (int)blocks[119].transform.position.z] = true;
		redGems = 2;
		int pos = 0;
		int choice = 0;
		for (i = 0; i < 30; i++)
		{
			pos = UnityEngine.Random.Range(0, 350);
			if (getPos(pos) != 0)
			{
				continue;
			}
			choice = UnityEngine.Random.Range(0, 2);
			if (choice == 1)
			{
				UnityEngine.Object.Instantiate(greengem, new Vector3(blocks[pos].transform.position.x, blocks[pos].transform.position.y + 2.5f, blocks[pos].transform.position.z), base.transform.rotation);
			}
			else
			{
				UnityEngine.Object.Instantiate(orangegem, new Vector3(blocks[pos].transform.position.x, blocks[pos].transform.position.y + 2.5f, blocks[pos].transform.position.z), base.transform.rotation);
			}
		}
		for (i = 0; i < 30; i++)
		{
			pos = UnityEngine.Random.Range(80, 350);
			if (getPos(pos) == 0)
			{
				choice = UnityEngine.Random.Range(0, 2);
				if (choice == 1)
				{
					makeNewGhost(pos);
				}
				else
				{
					makeNewGemTower(pos);
				}
			}
		}
		UnityEngine.Object.Instantiate(destinationPrefab, new Vector3(blocks[305].transform.position.x, blocks[305].transform.position.y + 1f, blocks[305].transform.position.z), base.transform.rotation);
		grid[(int)blocks[305].transform.position.x, (int)blocks[305].transform.position.z] = true;
		UnityEngine.Object.Destroy(blocks[305].gameObject);
		CreateCharacter(13);
	}

	/// <summary>
	/// A 30 wide, 15 row area (indices 0..449, row * 30 + column) with a 10 by 10 extension on
	/// columns 10..19 of rows 15..24 (indices 450..549).
	/// </summary>
	public virtual void Level4Init()
	{
		int wideColumns = 30;
		int narrowStart = 10;
		int narrowColumns = 10;
		int wideRows = 15;
		int narrowRows = 10;
		// 30 * 15 + 10 * 10 = 550.
		blocks = new Block[wideColumns * wideRows + narrowRows * narrowColumns];
		int i = 0;
		int j = 0;
		int count = 0;
		for (i = 0; i < length; i++)
		{
			for (j = 0; j < width; j++)
			{
				if (i < wideRows && j < wideColumns || (i < wideRows + narrowRows && i >= wideRows && j >= narrowStart && j < narrowStart + narrowColumns))
				{
					valid[i, j] = true;
					Block block = (Block)UnityEngine.Object.Instantiate(blockPrefab, new Vector3(base.transform.position.x + j * distanceBetweenTiles, base.transform.position.y, base.transform.position.z + i * distanceBetweenTiles), base.transform.rotation);
					blocks[count] = block;
					count++;
					grid[(int)block.transform.position.x, (int)block.transform.position.z] = false;
				}
				else
				{
					valid[i, j] = false;
				}
			}
		}
		numBlocks = count;
		// This loop runs once, with j = 7, placing gem towers on 217..232: columns 7..22 of row
		// 7.
		for (j = 7; j < 8; j++)
		{
			for (i = 0; i < 16; i++)
			{
				makeNewGemTower(7 + i + j * 30);
			}
		}
		// Side walls on columns 7 and 22 of rows 0..7. Index 7 + 7*30 = 217 and 22 + 210 = 232
		// were already used by the row 7 wall, so each gets a second gem tower.
		for (j = 0; j < 8; j++)
		{
			for (i = 0; i < 1; i++)
			{
				makeNewGemTower(7 + i + j * 30);
				makeNewGemTower(22 + i + j * 30);
			}
		}
		// Index 78 is row 2, column 18, inside the walled area.
		GameObject fountainObject = (GameObject)UnityEngine.Object.Instantiate(fountain, new Vector3(blocks[78].transform.position.x, blocks[78].transform.position.y + 2f, blocks[78].transform.position.z), base.transform.rotation);
		fountainObject.transform.RotateAround(fountainObject.transform.position, Vector3.right, -90f);
		grid[(int)blocks[78].transform.position.x, (int)blocks[78].transform.position.z] = true;
		UnityEngine.Object.Destroy(blocks[78].gameObject);
		// 405 is row 13, column 15; 92 is row 3, column 2; 117 is row 3, column 27.
		UnityEngine.Object.Instantiate(redgem, new Vector3(blocks[405].transform.position.x, blocks[405].transform.position.y + 2.5f, blocks[405].transform.position.z), base.transform.rotation);
		grid[(int)blocks[405].transform.position.x, (int)blocks[405].transform.position.z] = true;
		UnityEngine.Object.Instantiate(redgem, new Vector3(blocks[92].transform.position.x, blocks[92].transform.position.y + 2.5f, blocks[92].transform.position.z), base.transform.rotation);
		grid[(int)blocks[92].transform.position.x, (int)blocks[92].transform.position.z] = true;
		UnityEngine.Object.Instantiate(redgem, new Vector3(blocks[117].transform.position.x, blocks[117].transform.position.y + 2.5f, blocks[117].transform.position.z), base.transform.rotation);
		grid[(int)blocks[117].transform.position.x, (int)blocks[117].transform.position.z] = true;
		redGems = 3;
		int pos = 0;
		// The range covers every index; if the picked tile is taken or gone, no fourth gem appears
		// and redGems stays 3.
		pos = UnityEngine.Random.Range(0, 550);
		if (getPos(pos) == 0)
		{
			UnityEngine.Object.Instantiate(redgem, new Vector3(blocks[pos].transform.position.x, blocks[pos].transform.position.y + 2.5f, blocks[pos].transform.position.z), base.transform.rotation);
			grid[(int)blocks[pos].transform.position.x, (int)blocks[pos].transform.position.z] = true;
			redGems = 4;
		}
		// Index 545 is in the extension: 545 - 450 = 95, so row 24, column 15.
		UnityEngine.Object.Instantiate(destinationPrefab, new Vector3(blocks[545].transform.position.x, blocks[545].transform.position.y + 1f, blocks[545].transform.position.z), base.transform.rotation);
		grid[(int)blocks[545].transform.position.x, (int)blocks[545].transform.position.z] = true;
		UnityEngine.Object.Destroy(blocks[545].gameObject);
		// Indices 210..549 start at row 7, column 0 and run through the extension.
		for (i = 0; i < 10; i++)
		{
			pos = UnityEngine.Random.Range(210, 550);
			if (getPos(pos) == 0)
			{
				makeNewTower(pos);
			}
		}
		for (i = 0; i < 20; i++)
		{
			pos = UnityEngine.Random.Range(210, 550);
			if (getPos(pos) == 0)
			{
				makeNewGemTower(pos);
				pos = UnityEngine.Random.Range(210, 550);
			}
		}
		for (i = 0; i < 20; i++)
		{
			pos = UnityEngine.Random.Range(210, 550);
			if (getPos(pos) == 0)
			{
				makeNewGhost(pos);
				pos = UnityEngine.Random.Range(210, 550);
			}
		}
		// Unlike most levels, green gems here mark their cells taken.
		for (i = 0; i < 15; i++)
		{
			pos = UnityEngine.Random.Range(210, 550);
			if (getPos(pos) == 0)
			{
				UnityEngine.Object.Instantiate(greengem, new Vector3(blocks[pos].transform.position.x, blocks[pos].transform.position.y + 2.5f, blocks[pos].transform.position.z), base.transform.rotation);
				grid[(int)blocks[pos].transform.position.x, (int)blocks[pos].transform.position.z] = true;
			}
		}
		// Index 13 is row 0, column 13, inside the walled area.
		CreateCharacter(13);
	}

	/// <summary>
	/// A 10 wide, 20 row strip (indices 0..199, row * 10 + column) above a 30 wide, 10 row band on
	/// rows 20..29 (indices 200..499, 200 + (row - 20) * 30 + column).
	/// </summary>
	public virtual void Level5Init()
	{
		int narrowColumns = 10;
		int wideColumns = 30;
		int narrowRows = 20;
		int wideRows = 10;
		blocks = new Block[narrowColumns * narrowRows + wideRows * wideColumns];
		// Logs the slot count, 500, at error level.
		Debug.LogError(narrowColumns * narrowRows + wideRows * wideColumns);
		int i = 0;
		int j = 0;
		int count = 0;
		for (i = 0; i < length; i++)
		{
			for (j = 0; j < width; j++)
			{
				if (i < narrowRows && j < narrowColumns || (i < narrowRows + wideRows && i >= narrowRows && j < wideColumns))
				{
					// Logs every tile index as it is created.
					Debug.Log(count);
					valid[i, j] = true;
					Block block = (Block)UnityEngine.Object.Instantiate(blockPrefab, new Vector3(base.transform.position.x + j * distanceBetweenTiles, base.transform.position.y, base.transform.position.z + i * distanceBetweenTiles), base.transform.rotation);
					blocks[count] = block;
					count++;
					grid[(int)block.transform.position.x, (int)block.transform.position.z] = false;
				}
				else
				{
					valid[i, j] = false;
				}
			}
		}
		numBlocks = count;
		// Rows 8 and 10 of the narrow strip are fully walled and flagged.
		for (i = 0; i < tilesPerRow; i++)
		{
			Block tower = (Block)UnityEngine.Object.Instantiate(towerPrefab, new Vector3(blocks[80 + i].transform.position.x, blocks[80 + i].transform.position.y + 2f, blocks[80 + i].transform.position.z), base.transform.rotation);
			tower.breakable = true;
			grid[(int)blocks[80 + i].transform.position.x, (int)blocks[80 + i].transform.position.z] = true;
			tower.pos = 80 + i;
		}
		linecomplete[80 / tilesPerRow] = true;
		for (i = 0; i < tilesPerRow; i++)
		{
			Block gemTower = (Block)UnityEngine.Object.Instantiate(gemTowerPrefab, new Vector3(blocks[100 + i].transform.position.x, blocks[100 + i].transform.position.y + 2f, blocks[100 + i].transform.position.z), base.transform.rotation);
			gemTower.breakable = true;
			grid[(int)blocks[100 + i].transform.position.x, (int)blocks[100 + i].transform.position.z] = true;
			gemTower.pos = 100 + i;
		}
		linecomplete[100 / tilesPerRow] = true;
		// 211 = 200 + 11, and each +30 moves down one band row, so towers fill column 11 of rows
		// 20..29.
		for (i = 0; i < tilesPerRow; i++)
		{
			Block tower = (Block)UnityEngine.Object.Instantiate(towerPrefab, new Vector3(blocks[211 + 30 * i].transform.position.x, blocks[211 + 30 * i].transform.position.y + 2f, blocks[211 + 30 * i].transform.position.z), base.transform.rotation);
			tower.breakable = true;
			grid[(int)blocks[211 + 30 * i].transform.position.x, (int)blocks[211 + 30 * i].transform.position.z] = true;
			tower.pos = 211 + 30 * i;
		}
		// Gem towers fill column 12 of rows 20..29, alongside the tower column.
		for (i = 0; i < tilesPerRow; i++)
		{
			Block gemTower = (Block)UnityEngine.Object.Instantiate(gemTowerPrefab, new Vector3(blocks[212 + 30 * i].transform.position.x, blocks[212 + 30 * i].transform.position.y + 2f, blocks[212 + 30 * i].transform.position.z), base.transform.rotation);
			gemTower.breakable = true;
			grid[(int)blocks[212 + 30 * i].transform.position.x, (int)blocks[212 + 30 * i].transform.position.z] = true;
			gemTower.pos = 212 + 30 * i;
		}
		GameObject fountainObject = (GameObject)UnityEngine.Object.Instantiate(fountain, new Vector3(blocks[9].transform.position.x, blocks[9].transform.position.y + 2f, blocks[9].transform.position.z), base.transform.rotation);
		fountainObject.transform.RotateAround(fountainObject.transform.position, Vector3.right, -90f);
		grid[(int)blocks[9].transform.position.x, (int)blocks[9].transform.position.z] = true;
		UnityEngine.Object.Destroy(blocks[9].gameObject);
		// 210 is row 20, column 10; 219 is row 20, column 19; 450 is row 28, column 10; 400 is row
		// 26, column 20.
		UnityEngine.Object.Instantiate(redgem, new Vector3(blocks[210].transform.position.x, blocks[210].transform.position.y + 2.5f, blocks[210].transform.position.z), base.transform.rotation);
		grid[(int)blocks[210].transform.position.x, (int)blocks[210].transform.position.z] = true;
		UnityEngine.Object.Instantiate(redgem, new Vector3(blocks[219].transform.position.x, blocks[219].transform.position.y + 2.5f, blocks[219].transform.position.z), base.transform.rotation);
		grid[(int)blocks[219].transform.position.x, (int)blocks[219].transform.position.z] = true;
		UnityEngine.Object.Instantiate(redgem, new Vector3(blocks[450].transform.position.x, blocks[450].transform.position.y + 2.5f, blocks[450].transform.position.z), base.transform.rotation);
		grid[(int)blocks[450].transform.position.x, (int)blocks[450].transform.position.z] = true;
		UnityEngine.Object.Instantiate(redgem, new Vector3(blocks[400].transform.position.x, blocks[400].transform.position.y + 2.5f, blocks[400].transform.position.z), base.transform.rotation);
		grid[(int)blocks[400].transform.position.x, (int)blocks[400].transform.position.z] = true;
		redGems = 4;
		// 438 - 200 = 238, so row 27, column 28.
		UnityEngine.Object.Instantiate(destinationPrefab, new Vector3(blocks[438].transform.position.x, blocks[438].transform.position.y + 1f, blocks[438].transform.position.z), base.transform.rotation);
		grid[(int)blocks[438].transform.position.x, (int)blocks[438].transform.position.z] = true;
		UnityEngine.Object.Destroy(blocks[438].gameObject);
		int pos = 0;
		int choice = 0;
		// Gems over indices 20..479; they do not mark cells.
		for (i = 0; i < 30; i++)
		{
			pos = UnityEngine.Random.Range(20, 480);
			if (getPos(pos) == 0)
			{
				choice = UnityEngine.Random.Range(0, 2);
				if (choice == 1)
				{
					UnityEngine.Object.Instantiate(greengem, new Vector3(blocks[pos].transform.position.x, blocks[pos].transform.position.y + 2.5f, blocks[pos].transform.position.z), base.transform.rotation);
				}
				else
				{
					UnityEngine.Object.Instantiate(orangegem, new Vector3(blocks[pos].transform.position.x, blocks[pos].transform.position.y + 2.5f, blocks[pos].transform.position.z), base.transform.rotation);
				}
			}
		}
		for (i = 0; i < 50; i++)
		{
			pos = UnityEngine.Random.Range(100, 480);
			if (getPos(pos) == 0)
			{
				choice = UnityEngine.Random.Range(0, 2);
				if (choice == 1)
				{
					makeNewGhost(pos);
				}
				else
				{
					makeNewGemTower(pos);
				}
			}
		}
		for (i = 0; i < 50; i++)
		{
			pos = UnityEngine.Random.Range(100, 480);
			if (getPos(pos) == 0)
			{
				makeNewTower(pos);
			}
		}
		CreateCharacter(13);
	}

	public virtual void Level6Init()
	{
		// Shape: a 5 by 10 strip at columns 15..19, then a 35 wide 5 row band, then three 10 row
		// strips at columns 0..9, 15..19 and 25..34.
		int stripColumns = 5;
		int stripStart = 15;
		int bandColumns = 35;
		int stripRows = 10;
		int bandRows = 5;
		// 50 + 175 + 250 = 475 tiles, as many as the shape has.
		blocks = new Block[stripColumns * stripRows + bandColumns * bandRows + 250];
		// Indices run 0..49 in the top strip, 50..224 in the 35 wide band, and 225..474 in the
		// three lower strips (25 tiles per row).
		int i = 0;
		int j = 0;
		int count = 0;
		for (i = 0; i < length; i++)
		{
			for (j = 0; j < width; j++)
			{
				if ((i < stripRows && j >= stripStart && j < stripColumns + stripStart) || (i < stripRows + bandRows && i >= stripRows && j < bandColumns) || (i < stripRows * 2 + bandRows && i >= stripRows + bandRows && j < stripColumns * 2) || (i < stripRows * 2 + bandRows && i >= stripRows + bandRows && j < stripStart + stripColumns && j >= stripStart) || (i < stripRows * 2 + bandRows && i >= stripRows + bandRows && j < stripStart * 2 + stripColumns && j >= stripStart + stripColumns * 2))
				{
					valid[i, j] = true;
					Block block = (Block)UnityEngine.Object.Instantiate(blockPrefab, new Vector3(base.transform.position.x + j * distanceBetweenTiles, base.transform.position.y, base.transform.position.z + i * distanceBetweenTiles), base.transform.rotation);
					blocks[count] = block;
					count++;
					grid[(int)block.transform.position.x, (int)block.transform.position.z] = false;
				}
				else
				{
					valid[i, j] = false;
				}
			}
		}
		// Index 11 is row 2, column 16. The character is placed before any obstacle.
		CreateCharacter(11);
		// In this shape, indices 80..89 are columns 30..34 of row 10 and columns 0..4 of row 11.
		for (i = 0; i < tilesPerRow; i++)
		{
			Block tower = (Block)UnityEngine.Object.Instantiate(towerPrefab, new Vector3(blocks[80 + i].transform.position.x, blocks[80 + i].transform.position.y + 2f, blocks[80 + i].transform.position.z), base.transform.rotation);
			tower.breakable = true;
			grid[(int)blocks[80 + i].transform.position.x, (int)blocks[80 + i].transform.position.z] = true;
			tower.pos = 80 + i;
		}
		linecomplete[80 / tilesPerRow] = true;
		for (i = 0; i < tilesPerRow; i++)
		{
			// Indices 100..109 are columns 15..24 of row 11.
			Block gemTower = (Block)UnityEngine.Object.Instantiate(gemTowerPrefab, new Vector3(blocks[100 + i].transform.position.x, blocks[100 + i].transform.position.y + 2f, blocks[100 + i].transform.position.z), base.transform.rotation);
			gemTower.breakable = true;
			grid[(int)blocks[100 + i].transform.position.x, (int)blocks[100 + i].transform.position.z] = true;
			gemTower.pos = 100 + i;
		}
		linecomplete[100 / tilesPerRow] = true;
		// Five towers and five gem towers at 30 index steps; since rows here are not 30 wide, they
		// do not stay in one column (211 is row 14, column 21).
		for (i = 0; i < tilesPerRow / 2; i++)
		{
			Block tower = (Block)UnityEngine.Object.Instantiate(towerPrefab, new Vector3(blocks[211 + 30 * i].transform.position.x, blocks[211 + 30 * i].transform.position.y + 2f, blocks[211 + 30 * i].transform.position.z), base.transform.rotation);
			tower.breakable = true;
			grid[(int)blocks[211 + 30 * i].transform.position.x, (int)blocks[211 + 30 * i].transform.position.z] = true;
			tower.pos = 211 + 30 * i;
		}
		for (i = 0; i < tilesPerRow / 2; i++)
		{
			Block gemTower = (Block)UnityEngine.Object.Instantiate(gemTowerPrefab, new Vector3(blocks[212 + 30 * i].transform.position.x, blocks[212 + 30 * i].transform.position.y + 2f, blocks[212 + 30 * i].transform.position.z), base.transform.rotation);
			gemTower.breakable = true;
			grid[(int)blocks[212 + 30 * i].transform.position.x, (int)blocks[212 + 30 * i].transform.position.z] = true;
			gemTower.pos = 212 + 30 * i;
		}
		// Index 9 is row 1, column 19.
		GameObject fountainObject = (GameObject)UnityEngine.Object.Instantiate(fountain, new Vector3(blocks[9].transform.position.x, blocks[9].transform.position.y + 2f, blocks[9].transform.position.z), base.transform.rotation);
		fountainObject.transform.RotateAround(fountainObject.transform.position, Vector3.right, -90f);
		grid[(int)blocks[9].transform.position.x, (int)blocks[9].transform.position.z] = true;
		UnityEngine.Object.Destroy(blocks[9].gameObject);
		// For example, 400 and 409 are row 22, columns 0 and 9; 310 and 319 are row 18, columns 15
		// and 29.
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
		int pos = 0;
		// Range(0, 3) gives 0, 1 or 2, so the destination goes on 469, 462 or 455: row 24 at
		// column 29, 17 or 5, one in each lower strip.
		pos = UnityEngine.Random.Range(0, 3);
		Debug.LogError(pos);
		UnityEngine.Object.Instantiate(destinationPrefab, new Vector3(blocks[469 - pos * 7].transform.position.x, blocks[469 - pos * 7].transform.position.y + 1f, blocks[469 - pos * 7].transform.position.z), base.transform.rotation);
		grid[(int)blocks[469 - pos * 7].transform.position.x, (int)blocks[469 - pos * 7].transform.position.z] = true;
		UnityEngine.Object.Destroy(blocks[469 - pos * 7].gameObject);
		int choice = 0;
		// Gems over indices 20..399; they do not mark cells.
		for (i = 0; i < 30; i++)
		{
			pos = UnityEngine.Random.Range(20, 400);
			if (getPos(pos) == 0)
			{
				choice = UnityEngine.Random.Range(0, 2);
				if (choice == 1)
				{
					UnityEngine.Object.Instantiate(greengem, new Vector3(blocks[pos].transform.position.x, blocks[pos].transform.position.y + 2.5f, blocks[pos].transform.position.z), base.transform.rotation);
				}
				else
				{
					UnityEngine.Object.Instantiate(orangegem, new Vector3(blocks[pos].transform.position.x, blocks[pos].transform.position.y + 2.5f, blocks[pos].transform.position.z), base.transform.rotation);
				}
			}
		}
		// Indices 475..479 lie past the 475 slots, so getPos returns -1 and those tries place
		// nothing.
		for (i = 0; i < 70; i++)
		{
			pos = UnityEngine.Random.Range(100, 480);
			if (getPos(pos) == 0)
			{
				choice = UnityEngine.Random.Range(0, 2);
				if (choice == 1)
				{
					makeNewGhost(pos);
				}
				else
				{
					makeNewGemTower(pos);
				}
			}
		}
		for (i = 0; i < 70; i++)
		{
			pos = UnityEngine.Random.Range(100, 400);
			if (getPos(pos) == 0)
			{
				makeNewTower(pos);
			}
		}
	}

	/// <summary>
	/// Two 30 wide, 10 row bands (indices 0..299 and 400..699, row-major by 30) joined by a 10 wide
	/// corridor on columns 10..19 of rows 10..19 (indices 300..399).
	/// </summary>
	public virtual void Level7Init()
	{
		int wideColumns = 30;
		int narrowStart = 10;
		int narrowEnd = 20;
		int bandRows = 10;
		// 300 + 100 + 300 = 700 slots.
		blocks = new Block[wideColumns * bandRows + narrowStart * bandRows + wideColumns * bandRows];
		int i = 0;
		int j = 0;
		int count = 0;
		for (i = 0; i < length; i++)
		{
			for (j = 0; j < width; j++)
			{
				if ((i < bandRows && j < wideColumns) || (i < bandRows * 2 && i >= bandRows && j < narrowEnd && j >= narrowStart) || (i < bandRows * 3 && i >= bandRows * 2 && j < wideColumns))
				{
					valid[i, j] = true;
					Block block = (Block)UnityEngine.Object.Instantiate(blockPrefab, new Vector3(base.transform.position.x + j * distanceBetweenTiles, base.transform.position.y, base.transform.position.z + i * distanceBetweenTiles), base.transform.rotation);
					blocks[count] = block;
					count++;
					grid[(int)block.transform.position.x, (int)block.transform.position.z] = false;
				}
				else
				{
					valid[i, j] = false;
				}
			}
		}
		numBlocks = count;
		// Index 345 is row 14, column 15, in the middle of the corridor.
		CreateCharacter(345);
		// Index 341 is row 14, column 11.
		GameObject fountainObject = (GameObject)UnityEngine.Object.Instantiate(fountain, new Vector3(blocks[341].transform.position.x, blocks[341].transform.position.y + 2f, blocks[341].transform.position.z), base.transform.rotation);
		fountainObject.transform.RotateAround(fountainObject.transform.position, Vector3.right, -90f);
		grid[(int)blocks[341].transform.position.x, (int)blocks[341].transform.position.z] = true;
		UnityEngine.Object.Destroy(blocks[341].gameObject);
		// The real goal is at 154, row 5, column 4, two units up.
		UnityEngine.Object.Instantiate(destinationPrefab, new Vector3(blocks[154].transform.position.x, blocks[154].transform.position.y + 2f, blocks[154].transform.position.z), base.transform.rotation);
		grid[(int)blocks[154].transform.position.x, (int)blocks[154].transform.position.z] = true;
		UnityEngine.Object.Destroy(blocks[154].gameObject);
		// Decoys at 174 (row 5, column 24), 554 (row 25, column 4) and 574 (row 25, column 24), so
		// each band has two goal-like objects.
		UnityEngine.Object.Instantiate(falseDestinationPrefab, new Vector3(blocks[174].transform.position.x, blocks[174].transform.position.y + 2f, blocks[174].transform.position.z), base.transform.rotation);
		grid[(int)blocks[174].transform.position.x, (int)blocks[174].transform.position.z] = true;
		UnityEngine.Object.Destroy(blocks[174].gameObject);
		UnityEngine.Object.Instantiate(falseDestinationPrefab, new Vector3(blocks[554].transform.position.x, blocks[554].transform.position.y + 2f, blocks[554].transform.position.z), base.transform.rotation);
		grid[(int)blocks[554].transform.position.x, (int)blocks[554].transform.position.z] = true;
		UnityEngine.Object.Destroy(blocks[554].gameObject);
		UnityEngine.Object.Instantiate(falseDestinationPrefab, new Vector3(blocks[574].transform.position.x, blocks[574].transform.position.y + 2f, blocks[574].transform.position.z), base.transform.rotation);
		grid[(int)blocks[574].transform.position.x, (int)blocks[574].transform.position.z] = true;
		UnityEngine.Object.Destroy(blocks[574].gameObject);
		// Each pass covers two rows per band. For i = 1: gem towers at 68 and 81 (row 2, columns 8
		// and 21), ghosts at 99 and 110 (row 3, columns 9 and 20), the same pattern 400 higher in
		// the lower band, and red gems on columns 0 and 29 of rows 2 and 22.
		for (i = 0; i < 5; i++)
		{
			makeNewGemTower(8 + 30 * i * 2);
			makeNewGhost(39 + 30 * i * 2);
			makeNewGemTower(21 + 30 * i * 2);
			makeNewGhost(50 + 30 * i * 2);
			makeNewGemTower(408 + 30 * i * 2);
			makeNewGhost(439 + 30 * i * 2);
			makeNewGemTower(421 + 30 * i * 2);
			makeNewGhost(450 + 30 * i * 2);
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
