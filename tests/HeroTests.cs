/*
 * Drives a hero through the fountain store, the HUD, the goal, defeat and the level hints, each
 * test starting a fresh game with Play.Start so the title's starting stats apply. Commands run
 * through Play.Do as key holds, waits and button clicks, and the assertions read the static Grid,
 * AI, PlayerPrefs and Host state those frames leave behind.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class HeroTests
{
	/// <summary>From level 2's start, east along the first rows, then north into the fountain.</summary>
	static Character WalkIntoTheFountain()
	{
		Play.Start("Level 2");
		// Set below the maximum so that the fountain's refill shows in hp.
		Grid.guy.hp = 40;
		Play.Do("hold D 110", "hold W 70");
		return Grid.guy;
	}

	[Fact]
	public void FountainRefillsAndOpensTheStoreWhereUpgradesCostGems()
	{
		Character hero = WalkIntoTheFountain();
		Assert.Equal("store", Grid.state);
		Assert.Equal(hero.maxHP, hero.hp);
		int gems = hero.gems;
		Play.Do("click Upgrade Speed");
		// From the starting speed of 3, one upgrade adds 0.25.
		Assert.Equal(3.25f, hero.speed);
		Assert.Equal(gems - 1, hero.gems);
		// The label now asks 2 gems, the speed cost having risen from 1; Item matches by prefix,
		// so the rest of the label is not checked.
		Assert.NotNull(Play.Item("Button", "Upgrade Speed\n2 gem(s)"));
		Play.Do("click Upgrade Fire Rate", "click Upgrade Max HP", "click Upgrade Attack", "click Purchase a Dynamite");
		// Against the title's starting 10, 100, 100, 20 and 0, each purchase moved its stat once:
		// fire wait down one, max HP up 10 with hp following, attack up one and one dynamite.
		Assert.Equal((9, 110, 110, 21, 1), (hero.waitshoot, hero.maxHP, (int)hero.hp, hero.attack, hero.numDynamites));
		// The five purchases together cost 9 gems.
		Assert.Equal(gems - 9, hero.gems);
		Play.Do("click Exit Store");
		Assert.Equal("inGame", Grid.state);
		hero.hp = 50;
		Play.Do("wait 1");
		// One frame after leaving the store, hp has climbed a point from 50.
		Assert.Equal(51, hero.hp);
	}

	[Fact]
	public void StoreRefusesTooFewGemsAndMaxedUpgradesAndStaysShutAfterExit()
	{
		Character hero = WalkIntoTheFountain();
		hero.gems = 4;
		hero.speedcost = 5;
		Play.Do("click Upgrade Speed", "click Purchase a Dynamite");
		// Four gems buy neither a speed upgrade costing 5 nor a dynamite, and nothing changes.
		Assert.Equal((4, 3f, 5, 0), (hero.gems, hero.speed, hero.speedcost, hero.numDynamites));
		hero.gems = 100;
		hero.speedcost = 28;
		Play.Do("click Upgrade Speed");
		// A speed cost of 28 is refused even with 100 gems.
		Assert.Equal((100, 3f, 28), (hero.gems, hero.speed, hero.speedcost));
		// Stepping straight back onto the fountain does not reopen the store.
		Play.Do("click Exit Store", "hold S 30", "hold W 32");
		Assert.Equal("inGame", Grid.state);
		// After a further 100-frame wait, the same return opens it.
		Play.Do("hold S 32", "wait 100", "hold W 32");
		Assert.Equal("store", Grid.state);
	}

	[Fact]
	public void HudShowsHealthGemsTotemPowerDynamiteAndTheWrongTotem()
	{
		Play.Start("Level 0");
		Grid.guy.hp = 25;
		Play.Do("wait 1");
		// With hp 25 of the starting 100, the HUD holds a Group 50 wide at y 20.
		Assert.Contains(Host.Items, item => item.kind == "Group" && item.rect.y == 20 && item.rect.width == 50);
		Assert.NotNull(Play.Item("Box", "Gems: " + Grid.guy.gems));
		Assert.NotNull(Play.Item("Box", "Totem Power: " + AI.money));
		Assert.NotNull(Play.Item("Box", "Dynamite: 0"));

		Play.Start("Level 7");
		// Level 7 has three false goals, and touching one shows the message.
		Play.Touch(Play.Tagged("falsedestination").First());
		const string wrong = "That's not the right totem, try again!";
		Assert.NotNull(Play.Item("TextArea", wrong));
		// The message outlives the touching frame by 299 more frames and is gone in the next.
		Play.Do("wait 299");
		Assert.NotNull(Play.Item("TextArea", wrong));
		Play.Do("wait 1");
		Assert.Null(Play.Item("TextArea", wrong));
	}

	[Theory]
	[InlineData(0, "Level 1")]
	[InlineData(1, "CutScene2")]
	[InlineData(2, "Level 3")]
	[InlineData(5, "Level 6")]
	[InlineData(6, "CutScene3")]
	[InlineData(7, "End")]
	public void ReachingTheGoalSavesTheStatsAndLoadsTheNextScene(int level, string next)
	{
		Play.Start("Level " + level);
		Grid.guy.gems = 42;
		Grid.guy.attack = 23;
		Grid.guy.speed = 3.25f;
		Play.Touch(Play.Tagged("destination").Single());
		// The touching frame plus 28 more leave the scene in place, and three more load the next
		// one.
		Play.Do("wait 28");
		Assert.Equal("Level " + level, Host.Scene);
		Play.Do("wait 3");
		Assert.Equal(next, Host.Scene);
		// The hero's stats are saved, with the level counter one past the finished level.
		Assert.Equal((42, 23, 3.25f, level + 1), (PlayerPrefs.GetInt("gems"), PlayerPrefs.GetInt("attack"), PlayerPrefs.GetFloat("speed"), PlayerPrefs.GetInt("level")));
		if (next.StartsWith("Level"))
		{
			// A following level reads attack back from the saved 23 within its first frame.
			Play.Do("wait 1");
			Assert.Equal(23, Grid.guy.attack);
		}
	}

	[Fact]
	public void AtZeroHpTheStatsAreSavedAndRestartReloadsTheLevel()
	{
		Play.Start("Level 3");
		Grid.guy.gems = 7;
		Grid.guy.maxHP = 130;
		Grid.guy.speed = 3.25f;
		Grid.guy.hp = 0;
		Play.Do("wait 1");
		Assert.Equal("lose", Grid.state);
		Assert.NotNull(Play.Item("Box", "Lose :'("));
		// Gems and max HP are saved at the loss.
		Assert.Equal((7, 130), (PlayerPrefs.GetInt("gems"), PlayerPrefs.GetInt("maxHP")));
		Play.Do("click Restart", "wait 1");
		Assert.Equal("Level 3", Host.Scene);
		Assert.Equal("inGame", Grid.state);
		// The restarted level restores max HP 130, fills hp to it and keeps speed 3.25.
		Assert.Equal((130, 130, 3.25f), (Grid.guy.maxHP, (int)Grid.guy.hp, Grid.guy.speed));
	}

	/// <summary>
	/// Each row gives a level, the frames per hint and how many hints that level shows.
	/// </summary>
	[Theory]
	[InlineData(1, 200, 3)]
	[InlineData(2, 400, 4)]
	[InlineData(3, 300, 3)]
	[InlineData(4, 200, 1)]
	[InlineData(5, 200, 1)]
	[InlineData(6, 200, 1)]
	[InlineData(7, 100, 3)]
	public void HintsFollowOneAnotherAtTheLevelsPaceUntilTheLast(int level, int pace, int hints)
	{
		Play.Start("Level " + level);
		SpeakingScript speaker = Play.All<SpeakingScript>().Single();
		// Level n reads the nth array: strings for level 1, strings2 for level 2, and so on.
		string[] texts = new[] { speaker.strings, speaker.strings2, speaker.strings3, speaker.strings4, speaker.strings5, speaker.strings6, speaker.strings7 }[level - 1];
		for (int hint = 0; hint < hints; hint++)
		{
			Assert.Equal(texts[hint], Play.Item("TextArea").text);
			Assert.NotNull(Play.Item("Texture", speaker.tex.name));
			// The first hint stays pace frames, each later one pace + 1.
			Play.Do("wait " + (hint == 0 ? pace - 1 : pace));
			Assert.Equal(texts[hint], Play.Item("TextArea").text);
			Play.Do("wait 1");
		}
		// After the last hint the text area stays but is empty, and the speaker's portrait is
		// gone.
		Assert.Equal("", Play.Item("TextArea").text);
		Assert.Null(Play.Item("Texture", speaker.tex.name));
	}
}
