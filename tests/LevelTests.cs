/*
 * Checks each level's board layout and the play on it: walking, shooting and dynamite against
 * spikes, gem tower and ghost attacks, the totem spending its power, gem pickups and the goal's
 * animations. Each test begins with Play.Start, which fixes the random seed, so tile positions and
 * counts repeat from run to run. Assertions read the static Grid arrays (grid cells, row flags,
 * blocks) and AI.money after commands advance frames.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests
{
	/// <summary>
	/// Columns are level, hero prefab, the hero's start x and z, then the counts of fountains,
	/// false goals and red gems; a red-gem count of -1 skips that check.
	/// </summary>
	[Theory]
	[InlineData(0, "Dana", 3, 1, 1, 0, 2)]
	[InlineData(1, "Dana", 3, 1, 0, 0, 0)]
	[InlineData(2, "Dana", 3, 1, 1, 0, 0)]
	[InlineData(3, "Max", 3, 1, 1, 0, 2)]
	[InlineData(4, "Dana", 13, 0, 1, 0, -1)]
	[InlineData(5, "Dana", 3, 1, 1, 0, 4)]
	[InlineData(6, "Dana", 16, 2, 1, 0, 6)]
	[InlineData(7, "Dana", 15, 14, 1, 3, 20)]
	public void LevelLaysOutItsBoardAndTheSavedHero(int level, string hero, int x, int z, int fountains, int falseGoals, int redGems)
	{
		Play.Start("Title");
		// Set after the title's reset, so the level spawns Dana for 1 and Max for 0.
		PlayerPrefs.SetInt("gender", hero == "Dana" ? 1 : 0);
		Host.Load("Level " + level);
		Host.Frame();
		Grid grid = Play.All<Grid>().Single();
		int tiles = Play.All<Block>().Count(b => b.gameObject.tag == "Untagged");
		// Untagged blocks are plain tiles: for level 7, numBlocks less one fountain, one goal and
		// three false goals.
		Assert.Equal(grid.numBlocks - fountains - 1 - falseGoals, tiles);
		Assert.Equal(fountains, Play.Tagged("heal").Count());
		Assert.Single(Play.Tagged("destination"));
		Assert.Equal(falseGoals, Play.Tagged("falsedestination").Count());
		if (redGems >= 0)
			Assert.Equal(redGems, Play.Tagged("redGem").Count());
		Assert.NotEmpty(Play.Tagged("tower").Concat(Play.Tagged("gemTower")));
		Assert.Equal(hero + "(Clone)", Grid.guy.name);
		// The hero stands 2.5 above the board at its start cell.
		Assert.Equal(new Vector3(x, 2.5f, z), Grid.guy.transform.position);
	}

	[Fact]
	public void WalkTurnsInStepsThenMovesUntilASpikeStopsTheHero()
	{
		Play.Start("Level 1");
		Character hero = Grid.guy;
		Transform model = hero.transform.GetChild(0);
		Vector3 start = hero.transform.position;
		// The first six frames only turn the model, here to face -x.
		Play.Do("hold W 6");
		Assert.Equal(start, hero.transform.position);
		Assert.Equal(-1, (model.rotation * Vector3.forward).x, 3);
		Play.Do("hold W 16");
		Assert.Equal(1, (model.rotation * Vector3.forward).z, 3);
		// Of the 16 further frames, 11 moved the hero: 11 × 3 / 60 = 0.55, three units a second at
		// 60 frames a second.
		Assert.Equal(start.z + 11 * 3 / 60f, hero.transform.position.z, 3);
		Assert.True(hero.anima.GetBool("walking"));
		Assert.True(hero.walking.isPlaying);
		Play.Do("hold W 150");
		// A spike at z 6 halts the hero short of it.
		Assert.InRange(hero.transform.position.z, 5.1f, 5.3f);
		// One frame after the key is released, the walk animation and sound stop.
		Play.Do("wait 1");
		Assert.False(hero.anima.GetBool("walking"));
		Assert.False(hero.walking.isPlaying);
		Play.Do("click Go back to the beginning");
		Assert.Equal(start, hero.transform.position);
	}

	[Fact]
	public void ShotsBreakTheSpikeInFrontSoTheHeroWalksThrough()
	{
		Play.Start("Level 1");
		Play.Do("hold W 120");
		// Rows 6 and 20 both count as complete here.
		Assert.True(Grid.linecomplete[6] && Grid.linecomplete[20]);
		Block spike = Play.All<Block>().Single(b => b.gameObject.tag == "tower" && b.transform.position.x == 3 && b.transform.position.z == 6);
		Play.Do("hold Space 1");
		Assert.Single(Play.All<Bullet>());
		Play.Do("wait 2");
		// One press fires a single bullet that within two frames takes the hero's attack of 20 off
		// the spike's 100 and is gone.
		Assert.Equal(100 - 20, spike.HP);
		Assert.Empty(Play.All<Bullet>());
		Play.Do("hold Space 7");
		// Holding fire for seven more frames adds no hit, and the next press lands a second 20.
		Assert.Equal(80, spike.HP);
		Play.Do("hold Space 1", "wait 1");
		Assert.Equal(60, spike.HP);
		// Forty frames of fire finish the spike, freeing its grid cell and clearing row 6's flag.
		Play.Do("hold Space 40");
		Assert.Throws<MissingReferenceException>(() => spike.transform);
		Assert.False(Grid.grid[3, 6]);
		Assert.False(Grid.linecomplete[6]);
		Play.Do("hold W 40");
		// The freed cell lets the hero walk past z 6.
		Assert.True(Grid.guy.transform.position.z > 6);
	}

	[Fact]
	public void DynamiteBreaksWhatIsWithin2OfWhereItLands()
	{
		Play.Start("Title");
		// With the level counter at 2, the story opens level 2, whose hero starts with five
		// dynamites.
		PlayerPrefs.SetInt("level", 2);
		Host.Load("CutScene1");
		Play.Do("hold Space 2", "hold D 26", "hold W 6");
		Assert.Equal(5, Grid.guy.numDynamites);
		// Return throws one.
		Play.Do("hold Return 1");
		Assert.Equal(4, Grid.guy.numDynamites);
		Play.Do("wait 80");
		int[] left = Play.Tagged("tower").Where(t => t.transform.position.z == 8).Select(t => (int)t.transform.position.x).ToArray();
		// After 80 frames only the spikes at x 0 and 8 remain on row 8, the others having stood
		// within 2 of the landing point.
		Assert.Equal(new[] { 0, 8 }, left);
		Assert.Empty(Play.All<Dynamite>());
		// The explosion leaves sound objects behind, and 120 frames later these and the timed
		// effects are gone.
		Assert.NotEmpty(Play.All<DieAfterSound>());
		Play.Do("wait 120");
		Assert.Empty(Play.All<TimedObjectDestructor>());
		Assert.Empty(Play.All<DieAfterSound>());
	}

	[Fact]
	public void GemTowersInRangeHitEvery50FramesAndGhostsEvery5()
	{
		Play.Start("Level 0");
		Character hero = Grid.guy;
		// The totem saves up for a gem tower meanwhile, and builds nothing in the way.
		Play.All<AI>().Single().decision = 1;
		Play.Do("hold W 100");
		double hp = hero.hp;
		Play.Do("wait 50");
		// The three gem towers of row 6 within 3 of the hero, 5 each.
		Assert.Equal(hp - 15, hero.hp);
		// Frames run until a hit effect appears, which is destroyed within 15 frames.
		while (Play.All<DestroyAfterTime>().Count == 0)
			Host.Frame();
		DestroyAfterTime effect = Play.All<DestroyAfterTime>().First();
		Play.Do("wait 15");
		Assert.Throws<MissingReferenceException>(() => effect.transform);

		Play.Start("Level 1");
		hero = Grid.guy;
		// A ghost made at tile 3 has taken 3 hp within 11 frames and faces +z.
		Play.All<Grid>().Single().makeNewGhost(3);
		Play.Do("wait 11");
		Assert.Equal(hero.maxHP - 3, hero.hp);
		GameObject ghost = Play.Tagged("ghost").Single();
		Vector3 facing = ghost.transform.rotation * Vector3.forward;
		Assert.Equal(1, facing.z, 3);
		// Backing away for 20 frames leaves no ghost.
		Play.Do("hold S 20");
		Assert.Empty(Play.Tagged("ghost"));
	}

	[Fact]
	public void TotemBuildsWithTheRedGemsPowerNearTheHero()
	{
		Play.Start("Level 0");
		AI totem = Play.All<AI>().Single();
		totem.decision = 0;
		int spikes = Play.Tagged("tower").Count();
		// At two a frame from level 0's two red gems, the start frame plus 98 make 198, with
		// nothing built yet.
		Play.Do("wait 98");
		Assert.Equal(198, AI.money);
		Assert.Equal(spikes, Play.Tagged("tower").Count());
		// The next frame builds one spike and spends the power to 0.
		Play.Do("wait 1");
		Assert.Equal(0, AI.money);
		GameObject built = Play.Tagged("tower").Last();
		Assert.Equal(spikes + 1, Play.Tagged("tower").Count());
		// The new spike lands within 3 of the hero, measured on x and z.
		Assert.True(Play.Distance(built.transform.position, Grid.guy.transform.position) < 3);
		foreach ((int decision, string tag) in new[] { (1, "gemTower"), (2, "ghost") })
		{
			totem.decision = decision;
			// 998 plus one frame's income pays for a gem tower or a ghost, which likewise spend it
			// all.
			AI.money = 998;
			int before = Play.Tagged(tag).Count();
			Play.Do("wait 1");
			Assert.Equal(before + 1, Play.Tagged(tag).Count());
			Assert.Equal(0, AI.money);
		}
	}

	[Fact]
	public void NearestBlockIsAFreeTileWithin3AndNeverADestroyedOne()
	{
		Play.Start("Level 0");
		Grid grid = Play.All<Grid>().Single();
		Grid.guy.x = 9;
		Grid.guy.z = 1;
		// Two hundred draws check that the random pick keeps its rules every time.
		for (int k = 0; k < 200; k++)
		{
			int pos = (int)grid.getNearestBlock();
			// Tile 9, under the fountain, is destroyed; row 4 holds spikes.
			Assert.NotEqual(9, pos);
			// getPos 0 marks a free tile.
			Assert.Equal(0, grid.getPos(pos));
			Assert.True(Play.Distance(Grid.blocks[pos].transform.position, new Vector3(9, 0, 1)) < 3);
		}
		Grid.guy.x = 100;
		// With the hero far off the board no tile lies within 3, so -1 comes back.
		Assert.Equal(-1, grid.getNearestBlock());
		AI.money = 200;
		Play.All<AI>().Single().BuildSpike();
		// Without a tile, BuildSpike spends nothing.
		Assert.Equal(200, AI.money);
	}

	[Fact]
	public void GemsAddToTheHeroAndRedGemsTakeFromTheTotem()
	{
		Play.Start("Level 0");
		Character hero = Grid.guy;
		int gems = hero.gems;
		GameObject gem = Play.Tagged("gem").First(g => Play.Distance(g.transform.position, hero.transform.position) > 2);
		Vector3 at = gem.transform.position;
		// Touching a gem adds one, destroys it and frees its grid cell.
		Play.Touch(gem);
		Assert.Equal(gems + 1, hero.gems);
		Assert.Throws<MissingReferenceException>(() => gem.transform);
		Assert.False(Grid.grid[(int)at.x, (int)at.z]);
		GameObject red = Play.Tagged("redGem").First();
		at = red.transform.position;
		Play.Touch(red);
		// A red gem is worth ten to the hero and lowers the totem's red-gem count from 2 to 1.
		Assert.Equal(gems + 11, hero.gems);
		Assert.Equal(1, Grid.redGems);
		Assert.False(Grid.grid[(int)at.x, (int)at.z]);
	}

	[Theory]
	[InlineData(0, 63)]
	[InlineData(6, 473)] // level 6's last 5 tiles share a 48th row flag
	public void BrokenGemTowerLeavesAGemOnItsFreedCell(int level, int pos)
	{
		Play.Start("Level " + level);
		Play.All<Grid>().Single().makeNewGemTower(pos);
		Block tower = Play.All<Block>().Last(b => b.gameObject.tag == "gemTower" && b.pos == pos);
		Vector3 at = tower.transform.position;
		// A gem tower starts at 100 HP and keeps its cell occupied while alive.
		tower.ApplyDamage(60);
		Assert.Equal(40, tower.HP);
		Assert.True(Grid.grid[(int)at.x, (int)at.z]);
		tower.ApplyDamage(40);
		// The final 40 reach 0; a frame later the tower is gone, its cell and row flag cleared and
		// a gem left on its x and z.
		Play.Do("wait 1");
		Assert.Throws<MissingReferenceException>(() => tower.transform);
		Assert.False(Grid.grid[(int)at.x, (int)at.z]);
		// Dividing the tile index by tilesPerRow gives the row whose flag is cleared.
		Assert.False(Grid.linecomplete[pos / Grid.tilesPerRow]);
		Assert.Contains(Play.Tagged("gem"), g => g.transform.position.x == at.x && g.transform.position.z == at.z);
		Block goal = Play.All<Block>().Single(b => b.gameObject.tag == "destination");
		// The goal ignores damage: 1000 leaves it at 100.
		goal.ApplyDamage(1000);
		Assert.Equal(100, goal.HP);
	}

	[Theory]
	[InlineData(0, 0)]
	[InlineData(1, 0)]
	[InlineData(2, 0)]
	[InlineData(3, 0)]
	[InlineData(4, 0)]
	[InlineData(4, 14)]
	[InlineData(5, 0)]
	[InlineData(6, 0)]
	[InlineData(7, 0)]
	public void TotemIncomeCountsTheRedGemsOnTheBoard(int level, int seed)
	{
		// Level 7's red gems are left behind.
		Play.Start("Level 7");
		// The seed set before loading decides the random layout, and seed 14 gives level 4 a
		// second one.
		Random.seed = seed;
		Host.Load("Level " + level);
		Host.Frame();
		// The totem's count matches the red gems actually on the board.
		Assert.Equal(Play.Tagged("redGem").Count(), Grid.redGems);
	}

	[Fact]
	public void CollectingEveryRedGemOfLevel7StopsTheTotem()
	{
		Play.Start("Level 7");
		foreach (GameObject red in Play.Tagged("redGem").ToList())
			Play.Touch(red);
		int power = AI.money;
		// With no red gems left, ten frames add no power.
		Play.Do("wait 10");
		Assert.Equal(power, AI.money);
	}

	[Fact]
	public void GoalLightPulsesGemsCircleTheirTowerAndTheTotemSpins()
	{
		Play.Start("Level 0");
		Transform tower = Play.Tagged("gemTower").First().transform;
		Vector3 first = tower.GetChild(0).position, second = tower.GetChild(1).position;
		Play.Do("wait 9");
		// The tower's two child gems bob in opposite directions, 0.01 per frame.
		Assert.Equal(first.y + 0.09f, tower.GetChild(0).position.y, 3);
		Assert.Equal(second.y - 0.09f, tower.GetChild(1).position.y, 3);
		// 90 degrees round the tower's centre.
		Assert.Equal(tower.position.x + (first.z - tower.position.z), tower.GetChild(0).position.x, 3);

		Transform goal = Play.Tagged("destination").Single().transform;
		Light light = goal.GetChild(1).GetComponent<Light>();
		// Thirty frames later the light peaks at 4, and two more bring it to 3.9.
		Play.Do("wait 30");
		Assert.Equal(4, light.intensity, 3);
		Play.Do("wait 2");
		Assert.Equal(3.9f, light.intensity, 3);
		Play.Do("wait 40");
		// It falls to 0, then rises by 0.1 in the next frame.
		Assert.Equal(0, light.intensity);
		Play.Do("wait 1");
		Assert.Equal(0.1f, light.intensity, 3);

		Transform totem = goal.GetChild(0);
		// At speed 6 the totem turns, and over 30 frames it also sinks by 3.
		totem.GetComponent<spintotem>().speed = 6;
		Vector3 facing = totem.rotation * Vector3.forward;
		float height = totem.position.y;
		Play.Do("wait 30");
		Assert.NotEqual(facing, totem.rotation * Vector3.forward);
		Assert.Equal(height - 3, totem.position.y, 3);
	}
}
