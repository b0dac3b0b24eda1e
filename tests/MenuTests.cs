/*
 * These xUnit tests drive the Menu scene through Play's helpers, starting each run afresh and
 * typing presses and keys that move between the title panel, the level list, gun selection and the
 * exit dialog. In gun selection, "1" steps to the next rifle and "2" to the previous one. The
 * tests check the shown panels, the PlayerPrefs for money and purchases, and the statics
 * GlobalScripts and Selectmanage that carry choices into the Game scene.
 */
using UnityEngine;
using Xunit;
using static Play;

public class MenuTests
{
	[Fact]
	public void StartSetsUpTheAdSdkThroughItsNetworkCallbacks()
	{
		Play.Start("Menu");
		Assert.True(GssAdSdk.TenlogixAds.tenlogixAdsSdk_initialized);
		// The value -1 equals SleepTimeout.NeverSleep, so the screen is kept awake.
		Assert.Equal(-1, UnityEngine.Screen.sleepTimeout);
	}

	[Fact]
	public void PlayShowsTheLevelList()
	{
		Play.Start("Menu");
		Type("press Play");
		Assert.True(Shown("panel2"));
		Assert.False(Shown("panel1"));
		// From empty prefs, opening the level list leaves level_num at 4.
		Assert.Equal(4, Pref("level_num"));
		Assert.Equal("b15", Get("15").GetComponent<UIButton>().normalSprite);
	}

	[Fact]
	public void LevelSelectOpensAnUnlockedLevelAndRefusesALockedOne()
	{
		Play.Start("Menu");
		// Button 9 is locked and leaves the list up. Button 5 opens gun selection with the
		// zero-based CurrLevelIndex 4.
		Type("press Play", "press 9");
		Assert.True(Shown("panel2"));
		Assert.False(Shown("GunSelection_panal"));
		Type("press 5");
		Assert.True(Shown("GunSelection_panal"));
		Assert.Equal(4, GlobalScripts.CurrLevelIndex);
	}

	[Fact]
	public void GunSelectBrowsesTheRiflesWithTheirLockAndBuyState()
	{
		Play.Start("Menu");
		// The first "press 1" picks level 1, and each later one moves to the next rifle. Gun2 is
		// open, while Gun3 and Gun4 are locked behind buy buttons, and the last rifle hides the
		// "1" button.
		Type("press Play", "press 1", "press 1");
		Assert.True(Shown("Gun2"));
		Assert.False(Shown("gunLockPanel"));
		Assert.True(Shown("Continue"));
		Type("press 1");
		Assert.True(Shown("Gun3"));
		Assert.True(Shown("gunLockPanel"));
		Assert.True(Shown("buy3"));
		Assert.True(Shown("Locked"));
		Assert.False(Shown("Continue"));
		Type("press 1");
		Assert.True(Shown("Gun4"));
		Assert.True(Shown("buy4"));
		Assert.False(Shown("1"));
		Type("press 2", "press 2");
		Assert.True(Shown("Gun2"));
		Assert.False(Shown("gunLockPanel"));
		Assert.True(Shown("Continue"));
	}

	[Fact]
	public void GunSelectOpensEveryRifleOnceCurrIndexIsSet()
	{
		// A saved level_num of 6 sets currIndex as the menu starts, and that opens Gun3 without
		// buying.
		Play.Start("Menu", ("level_num", 6));
		Assert.True(GlobalScripts.currIndex);
		Type("press Play", "press 1", "press 1", "press 1");
		Assert.True(Shown("Gun3"));
		Assert.False(Shown("gunLockPanel"));
		Assert.True(Shown("Continue"));
	}

	[Fact]
	public void GunPurchaseBuysForThreeHundredCoinsAndRefusesWhenShort()
	{
		// A rifle costs 300, so 250 buys nothing and changes no pref.
		Play.Start("Menu", ("Money", 250));
		Type("press Play", "press 1", "press 1", "press 1", "press buy3");
		Assert.Equal(250, Pref("Money"));
		Assert.True(Shown("gunLockPanel"));
		Assert.Equal(0, Pref("purchased3"));

		Play.Start("Menu", ("Money", 300));
		Type("press Play", "press 1", "press 1", "press 1", "press buy3");
		Assert.Equal(0, Pref("Money"));
		Assert.Equal(1, Pref("purchased3"));
		Assert.True(Shown("Continue"));
		Assert.False(Shown("Locked"));
		Assert.False(Shown("buy3"));

		Play.Start("Menu", ("Money", 300));
		// Buying Gun4 also stores 3 under "Gun Pass".
		Type("press Play", "press 1", "press 1", "press 1", "press 1", "press buy4");
		Assert.Equal(0, Pref("Money"));
		Assert.Equal(1, Pref("purchased4"));
		Assert.Equal(3, Pref("Gun Pass"));

		Play.Start("Menu", ("Money", 300));
		// A click buys the same way as a press. It also sets the rifle count to 2, the zero-based
		// index of Gun3.
		Type("press Play", "press 1", "press 1", "press 1", "click buy3");
		Assert.Equal(0, Pref("Money"));
		Assert.Equal(1, Pref("purchased3"));
		Assert.Equal(2, Selectmanage.count);

		Play.Start("Menu", ("Money", 700));
		// Once Gun4 is bought, another "1" stays on Gun4, the last rifle.
		Type("press Play", "press 1", "press 1", "press 1", "press 1", "click buy4", "press 1");
		Assert.Equal(1, Pref("purchased4"));
		Assert.True(Shown("Gun4"));
	}

	[Fact]
	public void ContinueGoesThroughLoadingToGame()
	{
		Play.Start("Menu");
		// Level button 2 gives index 1 and one step gives rifle 1. Continue goes through the
		// Loading scene, which loads scene 2 at once.
		Type("press Play", "press 2", "press 1", "press Continue");
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(1, GlobalScripts.CurrLevelIndex);
		Assert.Equal(1, Selectmanage.count);
	}

	[Fact]
	public void EscapeAndTheBackButtonsStepBackOnePanel()
	{
		Play.Start("Menu");
		// Escape steps back one panel, and from the title panel it opens the exit dialog.
		Type("press Play", "press 1", "key Escape");
		Assert.True(Shown("panel2"));
		Type("key Escape");
		Assert.True(Shown("panel1"));
		Type("key Escape");
		Assert.True(Shown("panelExit"));
		Type("press No", "press Play", "press 1", "press Back");
		Assert.True(Shown("panel2"));
		Type("press Back");
		Assert.True(Shown("panel1"));
	}

	[Fact]
	public void TheExitDialogClosesOnNoAndQuitsOnYes()
	{
		Play.Start("Menu");
		Type("press Exit");
		Assert.True(Shown("panelExit"));
		Assert.False(Shown("panel1"));
		Assert.Contains("Ad: exit ad MainMenu", Play.Screen);
		// Escape does not close the exit dialog; only No does.
		Type("key Escape");
		Assert.True(Shown("panelExit"));
		Type("press No");
		Assert.True(Shown("panel1"));
		Assert.False(Shown("panelExit"));
		Type("press Exit", "press Yes");
		Assert.True(Engine.quitRequested);
	}

	[Fact]
	public void MoreOpensTheStoreAndRateTheMailComposer()
	{
		Play.Start("Menu");
		Type("press More", "press Rate");
		Assert.Contains("Browser: https://play.google.com/store/apps/developer?id=ExampleGames", Play.Screen);
		Assert.Contains("Mail: feedback composer opened", Play.Screen);
	}

	[Fact]
	public void ReturningFromALevelsBackOpensGunSelectionAndFromNextTheLevelList()
	{
		// Flags set before the scene loads choose the opening panel, and each is reset to 0 once
		// used. A return by Next also shows no interstitial.
		Play.Start("Menu", () => GlobalScripts.BackValueMissionStatement = 1);
		Assert.True(Shown("GunSelection_panal"));
		Assert.False(Shown("panel1"));
		Assert.Equal(0, GlobalScripts.BackValueMissionStatement);
		Type("key Escape");
		Assert.True(Shown("panel2"));

		Play.Start("Menu", () => GlobalScripts.NextValu = 1);
		Assert.True(Shown("panel2"));
		Assert.Equal(0, GlobalScripts.NextValu);
		Assert.DoesNotContain("interstitial MainMenu", Play.Screen);
	}
}
