/*
 * These xUnit tests drive the Game scene through Play's helpers and assert on shown objects, label
 * text, PlayerPrefs and the scripts' static state. Each test begins a fresh run with Play.Start or
 * Level, which first restores every static field to its launch value and clears PlayerPrefs, so no
 * state leaks between tests. Level sets the level index and rifle before the scene loads and then
 * waits 26 seconds, past the logo phase. Host lines such as "shoot Body1", "wait 5", "press Pause"
 * and "key Escape" stand in for the player's input and the passing of time.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class GameTests
{
	[Fact]
	public void TheChosenRifleAloneIsActive()
	{
		// The rifle index is zero-based: a count of 2 leaves only the third of Rifle1 to Rifle4 in
		// the scene.
		Level(0, rifle: 2);
		var rifles = Enumerable.Range(1, 4).Select(i => Get("Rifle" + i)).ToArray();
		Assert.Equal(new[] { false, false, true, false }, rifles.Select(r => r != null).ToArray());
		Assert.True(rifles[2].GetComponent<Gun>().Active);
	}

	[Fact]
	public void TheLogoPhaseEndsInPlayWithTheHudAndEnemyCount()
	{
		Play.Start("Game");
		// At 24 seconds the logo is still up and play has not begun. Two more seconds, 26 in all,
		// reach play, which is why Level waits 26.
		Type("wait 24");
		Assert.True(Shown("sprite_logo"));
		Assert.False(Shown("Every_Panel"));
		Assert.Equal(GlobalScripts.GameState.GameWelcome, GlobalScripts.gameState);
		Type("wait 2");
		Assert.False(Shown("sprite_logo"));
		Assert.Equal(GlobalScripts.GameState.GamePlaying, GlobalScripts.gameState);
		Assert.Equal("Level1", Text("Level"));
		Assert.Equal("[0/5]", Text("Enemies"));
		Assert.False(Shown("headshots"));
		Assert.True(Shown("Main Camera"));
	}

	[Fact]
	public void TheTimerCountsDownAndRunningOutShowsTheFailedPanel()
	{
		Level(0);
		// After 26 seconds for the logo plus 5 more, the timer reads 01:24. Eighty more seconds
		// fade its label below full alpha, and six after that it has run out.
		Type("wait 5");
		Assert.Equal("01:24", Text("Time"));
		Type("wait 80");
		Assert.True(Get("Time").GetComponent<UILabel>().color.a < 1f);
		Type("wait 6");
		Assert.True(Shown("Failed_Panal"));
		Assert.False(Shown("Every_Panel"));
		Assert.False(Shown("Main Camera"));
		// A time scale of zero freezes the level behind the failed panel.
		Assert.Equal(0f, UnityEngine.Time.timeScale);
		// Replay loads scene index 2 again, which starts over at the logo with Mode reset to 0.
		Type("press Replay");
		Assert.Equal(2, Application.loadedLevel);
		Assert.True(Shown("sprite_logo"));
		Assert.Equal(0, GlobalScripts.Mode);
	}

	[Fact]
	public void BodyHeadAndLegHitsPayAndCountGems()
	{
		Level(0);
		// A body hit pays 20 to both the score label and the Money pref and adds one gem. Two Life
		// markers remain after it, so a creature takes three hits.
		Type("shoot Body1");
		Assert.Equal("20", Text("Score"));
		Assert.Equal(20, Pref("Money"));
		Assert.Equal("1", Text("Gems"));
		Assert.Equal("Body Shot: $20", Text("BodyPartName"));
		Assert.Equal(2, Get("Creature1").GetComponentsInChildren<Transform>().Count(t => t.name.StartsWith("Life")));
		// The score reaches 60 from 20 for the body, 10 for the legs and so 30 for the head. There
		// is one gem per hit, counted in both the label and DimndCount.
		Type("shoot Head2", "shoot Legs3");
		Assert.Equal("60", Text("Score"));
		Assert.Equal(60, Pref("Money"));
		Assert.Equal("3", Text("Gems"));
		Assert.Equal(3, GlobalScripts.DimndCount);
		Assert.Equal("Leg Shot: $10", Text("BodyPartName"));
		// The hit label is gone within 1.6 seconds.
		Type("wait 1.6");
		Assert.False(Shown("BodyPart"));
	}

	[Fact]
	public void TheThirdHitKillsTheCreatureAndCountsATarget()
	{
		Level(0);
		// Two hits leave the creature walking.
		Type("shoot Head1", "shoot Legs1");
		Assert.Equal("walk", Get("Creature1").GetComponent<Animation>().playing);
		// The third hit kills it: the die animation plays, its script and collider are switched
		// off, the body turns kinematic and the kill count rises.
		Type("shoot Body1");
		var creature = Get("Creature1");
		Assert.Equal("die", creature.GetComponent<Animation>().playing);
		Assert.False(creature.GetComponent<CharterScript>().enabled);
		Assert.False(Get("Body1").GetComponent<BoxCollider>().enabled);
		Assert.True(Get("Body1").GetComponent<Rigidbody>().isKinematic);
		Assert.Equal("[1/5]", Text("Enemies"));
		Assert.Contains("Sound: hit at", Play.Screen);
		// The dead creature is removed within 3 seconds.
		Type("wait 3");
		Assert.False(Shown("Creature1"));
	}

	[Fact]
	public void LevelsOneToThreeAreWonWhenTheLastTargetDies()
	{
		// Index 2 is the third level, won by killing all five. Each Kill is three body hits of 20,
		// so the score is 5 × 60 = 300 and the gems 5 × 3 = 15.
		Level(2);
		for (int k = 1; k <= 4; k++) Kill(k);
		Assert.False(Shown("Succes_Panel"));
		Kill(5);
		// The success panel appears only after a short wait, not on the killing hit itself.
		Type("wait 0.1");
		Assert.True(Shown("Succes_Panel"));
		Assert.Equal("Score: 300", Get("money").GetComponent<TextMesh>().text);
		Assert.Equal("Gems: 15", Get("dimond").GetComponent<TextMesh>().text);
		Assert.Equal(0f, UnityEngine.Time.timeScale);
		// Escape does not open the pause panel over the success panel.
		Type("key Escape");
		Assert.False(Shown("Pause_Panel"));
	}

	[Fact]
	public void LevelFourNeedsFiveHeadHitCreaturesElseItFails()
	{
		Level(3);
		Assert.Equal("[0/5]", Text("headshot_count"));
		// The head-shot count counts creatures, not hits: two head hits on one creature give
		// [1/5].
		Type("shoot Head1", "shoot Head1");
		Assert.Equal("[1/5]", Text("headshot_count"));
		Assert.Equal(1, Hit_Body.headshot_count);
		// The third head hit kills creature 1, and the other four are killed by body hits. Only
		// one of five creatures was hit in the head, so the level fails.
		Type("shoot Head1");
		for (int k = 2; k <= 5; k++) Kill(k);
		Type("wait 0.1");
		Assert.True(Shown("Failed_Panal"));
		Assert.False(Shown("Succes_Panel"));

		Level(3);
		// Passing "Head" makes each creature's first hit a head hit, which gives all five head-hit
		// creatures.
		for (int k = 1; k <= 5; k++) Kill(k, "Head");
		Type("wait 0.1");
		Assert.True(Shown("Succes_Panel"));
	}

	[Fact]
	public void LevelFiveNeedsSevenHeadHitCreaturesAndShowsTheLastPanel()
	{
		Level(4);
		Assert.Equal("[0/7]", Text("headshot_count"));
		Assert.Equal("[0/7]", Text("Enemies"));
		// Six head-hit creatures of seven fail level five.
		for (int k = 1; k <= 6; k++) Kill(k, "Head");
		Kill(7);
		Type("wait 0.1");
		Assert.True(Shown("Failed_Panal"));

		Level(4);
		for (int k = 1; k <= 7; k++) Kill(k, "Head");
		Type("wait 0.1");
		Assert.True(Shown("LastCompleate_Panel"));
		Assert.False(Shown("Succes_Panel"));
		// Seven creatures at 30 + 20 + 20 each give 490, and seven at three gems each give 21.
		Assert.Equal("Score: 490", Get("money1").GetComponent<TextMesh>().text);
		Assert.Equal("Gems: 21", Get("dimond1").GetComponent<TextMesh>().text);
	}

	[Fact]
	public void PauseShowsTheBriefAndResumeGoesOn()
	{
		// Play.Start skips Level's 26-second wait, so Escape at 1 second falls in the logo phase
		// and does nothing, while at 26 seconds it pauses.
		Play.Start("Game", () => GlobalScripts.CurrLevelIndex = 1);
		Type("wait 1", "key Escape");
		Assert.False(Shown("Pause_Panel"));
		Type("wait 25", "key Escape");
		Assert.True(Shown("Pause_Panel"));
		Assert.Equal("Your mission is to shoot 4 bears", Text("berifLabel"));
		// Pausing stops time and sound and disables the player's input controller, so the timer
		// text holds still across two seconds.
		Assert.Equal(0f, UnityEngine.Time.timeScale);
		Assert.Equal(0f, AudioListener.volume);
		Assert.False(Get("Player").GetComponent<FPSInputController>().enabled);
		var timer = Get("GameUIManager").GetComponent<GameUI>().timeUILabel;
		var time = timer.text;
		Type("wait 2");
		Assert.Equal(time, timer.text);
		Type("press Resume");
		Assert.True(Shown("Every_Panel"));
		Assert.Equal(1f, UnityEngine.Time.timeScale);
		Assert.Equal(1f, AudioListener.volume);
		Type("press Pause");
		Assert.True(Shown("Pause_Panel"));
	}

	[Fact]
	public void NextLevelSavesLevelNumAndOnlyRaisesIt()
	{
		Level(1);
		for (int k = 1; k <= 5; k++) Kill(k);
		Type("wait 0.1");
		// Winning index 1 and taking Next_Level saves level_num 2 and moves CurrLevelIndex to 2.
		// "wait 0" lets the requested load of scene 0 happen, which opens the menu on the level
		// list.
		Get("GameUIManager").GetComponent<GameUI>().Next_Level();
		Assert.Equal(2, Pref("level_num"));
		Assert.Equal(2, GlobalScripts.CurrLevelIndex);
		Type("wait 0");
		Assert.Equal(0, Application.loadedLevel);
		Assert.True(Shown("panel2"));

		// With level_num already 3 saved, Next_Level from a fresh run leaves 3 in place.
		Play.Start("Game", ("level_num", 3));
		Get("GameUIManager").GetComponent<GameUI>().Next_Level();
		Assert.Equal(3, Pref("level_num"));
	}

	[Fact]
	public void MenuMainAndBackLeaveTheLevel()
	{
		Level(0);
		// Leaving through Menu or Back must restore time scale and volume, which the pause had
		// zeroed.
		Type("press Pause", "press Menu");
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(1f, UnityEngine.Time.timeScale);
		Assert.Equal(1f, AudioListener.volume);
		Assert.True(Shown("panel1"));

		Level(0);
		Type("press Pause", "press Back");
		Assert.True(Shown("GunSelection_panal"));
		Assert.Equal(1f, UnityEngine.Time.timeScale);
		Assert.Equal(1f, AudioListener.volume);

		// GameOver's failed panel also leads to the menu with time restored.
		Level(0);
		Get("GameUIManager").GetComponent<GameUI>().GameOver();
		Type("wait 0.1", "press Menu");
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(1f, UnityEngine.Time.timeScale);
	}

	[Fact]
	public void ZoomToggles()
	{
		Level(0);
		// Each press flips the scope, so three presses read in, out, in.
		Type("press Zoom", "press Zoom", "press Zoom");
		Assert.Contains("Scope: zoomed in\nScope: zoomed out\nScope: zoomed in", Play.Screen.Replace("\r", ""));
	}

	[Fact]
	public void TheHelicopterBringsInThePlayerAndCreaturesThenTheSpawner()
	{
		// On level index 4, the player and five creatures are absent at 19.9 seconds and present
		// by 21.4 seconds. One second later the spawner has raised the enemy count to seven.
		Play.Start("Game", () => GlobalScripts.CurrLevelIndex = 4);
		Type("wait 19.9");
		Assert.False(Shown("Player"));
		Assert.False(Shown("Creature1"));
		Type("wait 1.5");
		Assert.True(Shown("Player"));
		Assert.Equal(5, GameObject.FindGameObjectsWithTag("Enemy").Length);
		Type("wait 1");
		Assert.Equal(7, GameObject.FindGameObjectsWithTag("Enemy").Length);
	}

	[Fact]
	public void PlayerManagePlacesThePlayerByLevelAndClearsTheHeadshotFlag()
	{
		Play.Start("Game", () => GlobalScripts.CurrLevelIndex = 2);
		// The player's start point lies at z 20 on index 2 and at z 0 in a default run.
		Assert.Equal(20f, Get("PlayerManager").GetComponent<PlayerManage>().PlayerPosition.transform.position.z);
		Play.Start("Game");
		Assert.Equal(0f, Get("PlayerManager").GetComponent<PlayerManage>().PlayerPosition.transform.position.z);
		// The head-shot flag set here is cleared within the next frame.
		GlobalScripts.HeadShot = true;
		Type("wait 0");
		Assert.False(GlobalScripts.HeadShot);
	}

	[Fact]
	public void GuiScaleScalesTheHudToTheScreen()
	{
		// These numbers are the HUD scaled to the stub's 1280 × 720 screen.
		Play.Start("Game");
		var text = Get("Hint").GetComponent<GUIText>();
		Assert.Equal(32, text.fontSize);
		Assert.Equal(16f, text.pixelOffset.x, 3);
		Assert.Equal(15f, text.pixelOffset.y, 3);
		Assert.Equal(336f, Get("Crosshair").GetComponent<GUITexture>().pixelInset.y, 3);
	}

	[Fact]
	public void GunScriptTintsTheHoveredRifle()
	{
		Play.Start("Menu");
		Type("press Play", "press 1", "hover Gun1");
		var material = Get("Gun1").GetComponent<Gun_script>().newMat;
		// The blue channel is compared because it is where yellow (about 0.016) and white (1)
		// differ most. A bare "hover" points at nothing and restores white.
		Assert.Equal(Color.yellow.b, material.color.b);
		Type("hover");
		Assert.Equal(Color.white.b, material.color.b);
	}

	[Fact]
	public void PathShowDrawsLinesBetweenConsecutiveWaypoints()
	{
		Play.Start("Game");
		Type("gizmos");
		Assert.Contains("Gizmo line (10.0, 5.0, 60.0) -> (20.0, 0.0, 60.0)", Play.Screen);
		Assert.Contains("Gizmo line (30.0, 5.0, 60.0) -> (40.0, 0.0, 60.0)", Play.Screen);
		// Splitting on the marker gives one more piece than there are lines, so this counts three
		// drawn lines.
		Assert.Equal(3, Play.Screen.Split("Gizmo line").Length - 1);
	}

	[Fact]
	public void TheShotsSparkIsDestroyedAfterFourTenthsOfASecond()
	{
		Level(0);
		// The spark is still there at 0.3 seconds and gone by 0.5, which brackets its 0.4-second
		// life.
		Type("shoot Legs2", "wait 0.3");
		Assert.True(Shown("spark"));
		Type("wait 0.2");
		Assert.False(Shown("spark"));
	}

	[Fact]
	public void GameOverRingsAndWaitForLevelCompletion()
	{
		Level(3);
		var ui = Get("GameUIManager").GetComponent<GameUI>();
		var path = Get("Path").transform;
		ui.ShowRingDir(path, true);
		// A null transform keeps the ring target already set, while false turns the direction
		// display off.
		ui.ShowRingDir(null, true);
		Assert.Same(path, ui.aktRingPos);
		ui.ShowRingDir(null, false);
		Assert.False(ui.showRingDirection);
		ui.RingPassed();
		Assert.Equal(-1, ui.ringsRemaining);

		var hitter = Get("Body1").GetComponent<Hit_Body>();
		// Called directly, the completion check on level four sets the success flag only on its
		// fifth call.
		for (int i = 0; i < 4; i++) hitter.WaitForLevelCompletion();
		Assert.False(GlobalScripts.Levelsuccesflag);
		hitter.WaitForLevelCompletion();
		Assert.True(GlobalScripts.Levelsuccesflag);

		Level(0);
		Get("GameUIManager").GetComponent<GameUI>().GameOver();
		Type("wait 0.1");
		Assert.True(Shown("Failed_Panal"));
	}
}
