/*
 * Runs the title, story and end scenes: the title's hero buttons reset the saved stats and open
 * the first story, stories scroll or page before loading a level chosen by the saved level
 * counter, and the end's Restart returns to the title.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	static readonly string[] Stats = { "gems", "speedcost", "fireratecost", "damagecost", "hpcost", "numDynamites", "attack", "maxHP", "waitshoot", "level", "gender" };

	[Theory]
	[InlineData("Dana", 1)]
	[InlineData("Max", 0)]
	public void TitleResetsEveryStatAndStartsTheStory(string hero, int gender)
	{
		// Each stat is set to 99 first, so the reset shows.
		foreach (string stat in Stats)
			PlayerPrefs.SetInt(stat, 99);
		PlayerPrefs.SetFloat("speed", 99);
		Host.Load("Title");
		Host.Frame();
		Play.Do("click " + hero);
		Assert.Equal("CutScene1", Host.Scene);
		// Same order as Stats: gems 20, each cost 1, no dynamites, attack 20, max HP 100, fire
		// wait 10, level 1 and the chosen gender.
		int[] expected = { 20, 1, 1, 1, 1, 0, 20, 100, 10, 1, gender };
		for (int k = 0; k < Stats.Length; k++)
			Assert.Equal(expected[k], PlayerPrefs.GetInt(Stats[k]));
		Assert.Equal(3f, PlayerPrefs.GetFloat("speed"));
	}

	[Fact]
	public void StoryScrollsUpUntilSpaceLoadsTheLevel()
	{
		Play.Start("Title");
		Play.Do("click Dana", "wait 100");
		GUIItem story = Play.Item("GUIText", "Hello, traveler.");
		// After 100 frames the text has risen to 0.92 of the screen height, at 0.0008 per frame.
		Assert.Equal((1 - 100 * 0.0008f) * Screen.height, story.rect.y, 0);
		Play.Do("hold Space 1");
		Assert.Equal("Level 1", Host.Scene);
	}

	/// <summary>
	/// The frames before the level loads depend on the saved level counter, and level 2 starts with
	/// five dynamites.
	/// </summary>
	[Theory]
	[InlineData(1, "CutScene1", 2120, "Level 1", 0)]
	[InlineData(2, "CutScene1", 1370, "Level 2", 5)]
	[InlineData(7, "CutScene3", 1370, "Level 7", 0)]
	public void StoryLoadsItsLevelOnceScrolledFarEnough(int level, string scene, int frames, string next, int dynamite)
	{
		Play.Start("Title");
		PlayerPrefs.SetInt("level", level);
		Host.Load(scene);
		Play.Do("wait " + frames);
		Assert.Equal(scene, Host.Scene);
		Play.Do("wait 10");
		Assert.Equal(next, Host.Scene);
		Assert.Equal(dynamite, Grid.guy.numDynamites);
	}

	[Fact]
	public void DialoguePagesOnKeyPressesThenLoadsLevel2()
	{
		Play.Start("CutScene2");
		Assert.Equal(RollingScript.texts[0], Play.Item("Box").text);
		// Each page turns on one press followed by 15 frames.
		Play.Do("hold Space 1", "wait 15");
		Assert.Equal(RollingScript.texts[1], Play.Item("Box").text);
		for (int page = 2; page < RollingScript.texts.Length; page++)
			Play.Do("hold Space 1", "wait 15");
		Assert.Equal("Level 2", Host.Scene);
	}

	[Fact]
	public void EndScreenRestartsAtTheTitle()
	{
		Play.Start("End");
		Play.Do("click Restart");
		Assert.Equal("Title", Host.Scene);
	}
}
