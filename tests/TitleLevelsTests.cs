/*
 * These xUnit tests drive the Title, Levels and Loading scenes through Play's helpers. They check
 * which scene index each click or Escape loads, what the store, mail and Java exit-dialog calls
 * print, and how the LevelOpen pref is held to 1 through 5.
 */
using UnityEngine;
using Xunit;
using static Play;

public class TitleTests
{
	[Fact]
	public void PlayGoesThroughLoadingToGame()
	{
		Play.Start("Title");
		Assert.True(PelderixAdSdk.MelrovikAds.melrovikAdsSdk_initialized);
		// Play goes through Loading, which ends with scene 2 loaded.
		Type("click play");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void MoreAppsFeedbackAndExitReachTheStoreMailAndExitDialog()
	{
		Play.Start("Title");
		Type("click moreapps", "click feedback", "click exit");
		Assert.Contains("Browser: https://play.google.com/store/apps/developer?id=Sample%20Dev%20House&hl=en", Play.Screen);
		Assert.Contains("Mail: feedback composer opened", Play.Screen);
		Assert.Contains("Java: com.unity.exitdialog.MainActivity.ShowExitDialog()", Play.Screen);
	}

	[Fact]
	public void EscapeOpensTheDialogNoClosesItAndYesQuits()
	{
		Play.Start("Title");
		// Escape swaps the menu buttons for the exit dialog, No swaps them back, and Yes quits.
		Type("key Escape");
		Assert.True(Shown("dialogexit"));
		Assert.False(Shown("play"));
		Assert.False(Shown("feedback"));
		Type("click no");
		Assert.False(Shown("dialogexit"));
		Assert.True(Shown("play"));
		Assert.True(Shown("moreapps"));
		Assert.True(Shown("feedback"));
		Type("key Escape", "click yes");
		Assert.True(Engine.quitRequested);
	}
}

public class LevelsTests
{
	/// <summary>
	/// A saved 0 is raised to 1 and a 6 lowered to 5, while 3 stays as it is.
	/// </summary>
	[Theory]
	[InlineData(0, 1)]
	[InlineData(6, 5)]
	[InlineData(3, 3)]
	public void LevelOpenIsKeptBetweenOneAndFive(int saved, int kept)
	{
		Play.Start("Levels", ("LevelOpen", saved));
		Assert.Equal(kept, Pref("LevelOpen"));
	}

	[Fact]
	public void ALevelClickLoadsItsSceneWithTheClickSound()
	{
		Play.Start("Levels");
		Assert.False(Get("4").GetComponent<SpriteRenderer>().enabled);
		// Clicking level 4 loads scene index 8 and plays the click sound.
		Type("click 4");
		Assert.Equal(8, Application.loadedLevel);
		Assert.Contains("Sound: click", Play.Screen);
	}

	[Fact]
	public void BackAndEscapeGoBackToTheTitle()
	{
		Play.Start("Levels");
		// Both Back and Escape load scene index 3.
		Type("click Back");
		Assert.Equal(3, Application.loadedLevel);
		Play.Start("Levels");
		Type("key Escape");
		Assert.Equal(3, Application.loadedLevel);
	}
}

public class LoadingTests
{
	[Fact]
	public void LoadingLoadsTheGameScene()
	{
		// Loading loads scene 2 before returning, so the game's UI manager is already in the
		// scene.
		Play.Start("Loading");
		Assert.Equal(2, Application.loadedLevel);
		Assert.True(Shown("GameUIManager"));
	}
}
