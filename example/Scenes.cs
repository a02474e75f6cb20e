// The editor's part: the scenes of the build settings and the prefabs that the levels copy, with
// their inspector values. Art is a blank placeholder; sizes are chosen so that the hero bumps into
// spikes and gem towers, walks into gems, the fountain and the goals, and his shots reach.
using UnityEngine;

public static class Scenes
{
	/// <summary>Grid's numberOfBlocks for levels 0 to 7, so that each tile's row has its flag (level 6
	/// has 475 tiles, but tiles 470 to 474 need a 48th flag).</summary>
	static readonly int[] BlockCounts = { 500, 500, 500, 500, 550, 500, 500, 700 };

	public static void Register()
	{
		Host.Register("Title", () => new GameObject("Title").AddComponent<Title>());
		Host.Register("CutScene1", Story);
		for (int level = 0; level < BlockCounts.Length; level++)
		{
			int built = level;
			Host.Register("Level " + level, () => Level(built));
		}
		Host.Register("CutScene2", Dialogue);
		Host.Register("CutScene3", Story);
		Host.Register("End", () => new GameObject("End").AddComponent<End>());
	}

	static void Story()
	{
		var story = new GameObject("Story");
		story.transform.position = new Vector3(0.1f, 0, 0);
		story.AddComponent<i>().text1 = story.AddComponent<GUIText>();
	}

	static void Dialogue()
	{
		var dialogue = new GameObject("Dialogue");
		dialogue.AddComponent<GUITexture>();
		dialogue.AddComponent<RollingScript>().customSkin = new GUISkin();
		dialogue.AddComponent<CutScene2>().bg = new Texture2D(1024, 768);
	}

	static void Level(int level)
	{
		var board = new GameObject("Grid");
		Grid grid = board.AddComponent<Grid>();
		board.AddComponent<AI>();
		grid.level = level;
		grid.numberOfBlocks = BlockCounts[level];
		if (level == 6)
			grid.numBlocks = 475;
		new GameObject("Hints").AddComponent<SpeakingScript>().tex = new Texture2D(128, 128);

		grid.blockPrefab = Prefab("Tile", "Untagged", 0, 0).AddComponent<Block>();
		grid.greengem = Prefab("Green gem", "gem", 0.5f, 0.5f);
		grid.orangegem = Prefab("Orange gem", "gem", 0.5f, 0.5f);
		grid.redgem = Prefab("Red gem", "redGem", 0.5f, 0.5f);
		grid.fountain = Prefab("Fountain", "heal", 1.6f, 3);

		GameObject spike = Prefab("Spike", "tower", 1, 3);
		grid.towerPrefab = spike.AddComponent<Block>();
		grid.towerPrefab.hurt = spike.AddComponent<AudioSource>();

		GameObject gemTower = Prefab("Gem tower", "gemTower", 1, 3);
		AudioSource zap = gemTower.AddComponent<AudioSource>();
		grid.gemTowerPrefab = gemTower.AddComponent<Block>();
		grid.gemTowerPrefab.gemPrefab = grid.greengem;
		grid.gemTowerPrefab.hurt = zap;
		Tower tower = gemTower.AddComponent<Tower>();
		tower.sound = zap;
		tower.attack = Prefab("Tower attack", "Untagged", 0, 0);
		tower.attack.AddComponent<DestroyAfterTime>();
		gemTower.AddComponent<GemRotation>();
		Child(gemTower, "Gem", new Vector3(0.6f, 1, 0));
		Child(gemTower, "Gem", new Vector3(-0.6f, 1, 0));

		GameObject ghost = Prefab("Ghost", "ghost", 0.8f, 1.2f);
		AudioSource moan = ghost.AddComponent<AudioSource>();
		grid.ghostPrefab = ghost.AddComponent<Block>();
		grid.ghostPrefab.hurt = moan;
		ghost.AddComponent<GhostTower>().sound = moan;

		grid.destinationPrefab = Goal("Goal", "destination");
		grid.falseDestinationPrefab = Goal("False goal", "falsedestination");

		Bullet bullet = Prefab("Bullet", "Untagged", 0.2f, 0.2f).AddComponent<Bullet>();
		Dynamite dynamite = Prefab("Dynamite", "Untagged", 0.2f, 0.2f).AddComponent<Dynamite>();
		dynamite.explosion = Prefab("Explosion", "Untagged", 0, 0);
		dynamite.explosion.AddComponent<TimedObjectDestructor>().detachChildren = true;
		GameObject blast = Child(dynamite.explosion, "Blast", Vector3.zero);
		AudioSource bang = blast.AddComponent<AudioSource>();
		bang.playOnAwake = true;
		bang.length = 2;
		blast.AddComponent<DieAfterSound>().aud = bang;

		grid.characterPrefab = Hero("Dana", bullet, dynamite);
		grid.characterPrefab2 = Hero("Max", bullet, dynamite);
	}

	/// <summary>An inactive object that the level copies, with a box collider when size is above 0.</summary>
	static GameObject Prefab(string name, string tag, float size, float height)
	{
		var prefab = new GameObject(name) { tag = tag };
		prefab.SetActive(false);
		if (size > 0)
			prefab.AddComponent<Collider>().size = new Vector3(size, height, size);
		return prefab;
	}

	static GameObject Child(GameObject parent, string name, Vector3 offset)
	{
		var child = new GameObject(name);
		child.transform.position = parent.transform.position + offset;
		child.transform.parent = parent.transform;
		return child;
	}

	/// <summary>A totem (first child) and a light (second child) on a goal's block.</summary>
	static Block Goal(string name, string tag)
	{
		GameObject goal = Prefab(name, tag, 1, 3);
		Child(goal, "Totem", Vector3.zero).AddComponent<spintotem>();
		Child(goal, "Light", new Vector3(0, 2, 0)).AddComponent<Light>();
		return goal.AddComponent<Block>();
	}

	/// <summary>The model (first child) turns; its first child is the hand, in front of the hero's box.</summary>
	static Character Hero(string name, Bullet bullet, Dynamite dynamite)
	{
		GameObject hero = Prefab(name, "Untagged", 0.5f, 1);
		GameObject model = Child(hero, "Model", Vector3.zero);
		model.AddComponent<Animator>();
		Child(model, "Hand", new Vector3(0, 0, 0.6f));
		Character character = hero.AddComponent<Character>();
		character.hpBG = new Texture2D(200, 20);
		character.hpFG = new Texture2D(200, 20);
		character.tex = new Texture2D(128, 128);
		character.yellow = new Texture2D(30, 50);
		character.blue = new Texture2D(30, 50);
		character.Bullet = bullet;
		character.Dynamite = dynamite;
		character.shot = hero.AddComponent<AudioSource>();
		character.walking = hero.AddComponent<AudioSource>();
		return character;
	}
}
