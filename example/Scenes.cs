// The host's part of the editor: each scene of the build laid out as its scripts' fields, lookups
// and comments need, and each NGUI button wired to the handler it calls. No game rule lives here.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Each Clickable takes the next x (10, 20, 30...) at y 0, so a pointer at one object's (x, y)
	/// reaches only that object.
	/// </summary>
	static int nextX;

	public static void Register()
	{
		// Cleared so that repeated registration does not add the scenes twice.
		Engine.Scenes.Clear();
		Engine.Scenes.Add(Pair("Menu", Menu));
		Engine.Scenes.Add(Pair("Loading", Loading));
		Engine.Scenes.Add(Pair("Game", Game));
		Engine.Scenes.Add(Pair("Title", Title));
		Engine.Scenes.Add(Pair("Levels", Levels));
		// Indices 5 to 9 also build Game, giving ten entries; Replay in the tests returns to index
		// 2.
		for (int i = 5; i <= 9; i++) Engine.Scenes.Add(Pair("Game", Game));
	}

	static KeyValuePair<string, Action> Pair(string name, Action build)
	{
		return new KeyValuePair<string, Action>(name, build);
	}

	static GameObject Obj(string name, GameObject parent = null, bool active = true, string tag = "Untagged")
	{
		var obj = new GameObject(name) { tag = tag };
		// A null parent makes the object a root.
		obj.transform.parent = parent == null ? null : parent.transform;
		obj.SetActive(active);
		return obj;
	}

	static GameObject At(GameObject obj, float x, float y, float z = 0f)
	{
		obj.transform.position = new Vector3(x, y, z);
		return obj;
	}

	/// <summary>An object with a box collider at its own (x, y), so the pointer can reach it.</summary>
	static GameObject Clickable(string name, GameObject parent = null, bool active = true)
	{
		// The += hands out x = 10, 20, 30... within one scene; Menu, Title and Levels reset it to
		// 0.
		var obj = At(Obj(name, parent, active), nextX += 10, 0f);
		obj.AddComponent<BoxCollider>();
		return obj;
	}

	static UILabel Label(string name, GameObject parent, string text)
	{
		var label = Obj(name, parent).AddComponent<UILabel>();
		label.text = text;
		return label;
	}

	static UIButton Button(string name, GameObject parent, Action<UIButton> handler, bool active = true)
	{
		var button = Obj(name, parent, active).AddComponent<UIButton>();
		// A null handler leaves onClick null, so "press" on that button does nothing beyond
		// running a frame.
		if (handler != null) button.onClick = () => handler(button);
		return button;
	}

	static TextMesh Text(string name, GameObject parent, string text)
	{
		var mesh = Obj(name, parent).AddComponent<TextMesh>();
		mesh.text = text;
		return mesh;
	}

	static void MainCamera(bool active = true)
	{
		Obj("Main Camera", null, active, "MainCamera").AddComponent<Camera>();
	}

	static void Menu()
	{
		nextX = 0;
		MainCamera();
		var m = Obj("MenuManager").AddComponent<Selectmanage>();
		var ui = Obj("UI Root");
		m.panel1 = Obj("panel1", ui);
		Button("Play", m.panel1, b => m.Play_Button());
		Button("More", m.panel1, b => m.More_Button());
		Button("Rate", m.panel1, b => m.Rate_Button());
		Button("Exit", m.panel1, b => m.Exit_Button());

		m.panel2 = Obj("panel2", ui, false);
		// Buttons "1" to "15" share names with the gun arrows below; Host's Find still tells them
		// apart because only one panel is active at a time.
		m.ubtt = Enumerable.Range(1, 15).Select(i => Button(i.ToString(), m.panel2, m.levelselect)).ToArray();
		Button("Back", m.panel2, b => m.Back_Button());

		var guns = m.GunSelection_panal = Obj("GunSelection_panal", ui, false);
		var next = Button("1", guns, m.gunSelect).gameObject;
		var previous = Button("2", guns, m.gunSelect).gameObject;
		// Button "2" fills arrows[0] and button "1" fills arrows[2].
		m.arrows = new[] { previous, Obj("2 grey", guns), next, Obj("1 grey", guns, false) };
		m.Guns = Enumerable.Range(1, 4).Select(i =>
		{
			// Only Gun1 starts active.
			var model = Clickable("Gun" + i, guns, i == 1);
			// Each rifle gets its own material, so tinting one leaves the others white.
			var material = new Material { name = "Gun" + i };
			model.AddComponent<MeshRenderer>().material = material;
			model.AddComponent<Gun_script>().newMat = material;
			return model;
		}).ToArray();
		m.ContinueBtn = new[] { Button("Continue", guns, b => m.Continue_Button()).gameObject, Button("Locked", guns, null, false).gameObject };
		m.gunLockPanel = Obj("gunLockPanel", guns, false);
		Label("price", m.gunLockPanel, "Locked: 300 coins");
		m.buyGun3Object = Button("buy3", guns, b => m.gunPurchase(), false).gameObject;
		m.buyGun4Object = Button("buy4", guns, b => m.gunPurchase(), false).gameObject;
		// The buy buttons take x values after the four rifles, so they never share a pointer
		// position with them.
		At(m.buyGun3Object, nextX += 10, 0f).AddComponent<BoxCollider>();
		At(m.buyGun4Object, nextX += 10, 0f).AddComponent<BoxCollider>();
		Button("Back", guns, b => m.Back_ButtonGunSelection());

		m.panelExit = Obj("panelExit", ui, false);
		Label("question", m.panelExit, "Exit the game?");
		Button("Yes", m.panelExit, b => m.Really_Exit());
		Button("No", m.panelExit, b => m.Really_Exit_No());
		m.soundbt = Button("Sound", ui, null);
	}

	static void Loading()
	{
		MainCamera();
		Obj("Loading").AddComponent<LoadingScropt>();
		Label("LoadingText", null, "Loading...");
	}

	static void Game()
	{
		// The camera starts inactive; the tests see it shown only after the logo phase.
		var cameraObj = Obj("Main Camera", null, false, "MainCamera");
		cameraObj.AddComponent<Camera>();
		var g = Obj("GameUIManager").AddComponent<GameUI>();
		g.cMainCamera = cameraObj;
		var ui = Obj("UI Root");

		var hud = g.Every_Panel = Obj("Every_Panel", ui);
		g.levelLabel = Label("Level", hud, "");
		g.timeUILabel = Label("Time", hud, "00:00");
		g.scoreLabel = Label("Score", hud, "0");
		g.enemycount = Label("Enemies", hud, "");
		g.DimndCount1 = Label("Gems", hud, "0");
		g.Dollars = Label("Coins", hud, "");
		Button("Pause", hud, b => g.StopFunc());
		Button("Zoom", hud, b => g.ZOOM());
		g.headshots = Obj("headshots", hud);
		g.headshot_count = Label("headshot_count", g.headshots, "");

		g.Pause_Panel = Obj("Pause_Panel", ui, false);
		g.berifLabel = Label("berifLabel", g.Pause_Panel, "");
		Button("Resume", g.Pause_Panel, b => g.Resume_Button());
		Button("Menu", g.Pause_Panel, b => g.Main_Button());
		Button("Back", g.Pause_Panel, b => g.back_Button());

		g.Failed_Panal = Obj("Failed_Panal", ui, false);
		Button("Replay", g.Failed_Panal, b => g.Replay_Button());
		Button("Menu", g.Failed_Panal, b => g.Menu_Button());

		g.Succes_Panel = Obj("Succes_Panel", ui, false);
		Button("Next", g.Succes_Panel, b => g.Next_Level());
		Button("Menu", g.Succes_Panel, b => g.Main_Button());
		g.money = Text("money", g.Succes_Panel, "Score:");
		g.dimond = Text("dimond", g.Succes_Panel, "Gems:");

		g.LastCompleate_Panel = Obj("LastCompleate_Panel", ui, false);
		Button("Menu", g.LastCompleate_Panel, b => g.Main_Button());
		g.money1 = Text("money1", g.LastCompleate_Panel, "Score:");
		g.dimond1 = Text("dimond1", g.LastCompleate_Panel, "Gems:");

		g.Dead_Panel = Obj("Dead_Panel", ui, false);
		g.sprite_logo = Obj("sprite_logo", ui);
		var popup = Obj("BodyPart", ui, false);
		var popupLabel = Label("BodyPartName", popup, "");

		g.gun = Obj("Gun");
		g.guns = Enumerable.Range(1, 4).Select(i => Obj("Rifle" + i, g.gun).AddComponent<Gun>().gameObject).ToArray();
		// Indexed by level 0 to 4, so level 1 has 90 s.
		g.timeLimit = new[] { 90f, 90f, 120f, 120f, 150f };

		// The player starts inactive until the helicopter lands.
		var player = Obj("Player", null, false, "Player");
		player.AddComponent<GunHanddle>();
		player.AddComponent<FPSInputController>();
		var pm = Obj("PlayerManager", null, true, "PlayerManager").AddComponent<PlayerManage>();
		pm.Body_PartName = popupLabel;
		pm.Body_PartParent = popup;
		pm.PlayerPosition = player;
		// Levels 2 to 5 start the player at z 10, 20, 30 and 40; level 1 leaves it at 0.
		pm.PosLevel2 = At(Obj("SpawnPoint2", pm.gameObject), 0f, 0f, 10f);
		pm.PosLevel3 = At(Obj("SpawnPoint3", pm.gameObject), 0f, 0f, 20f);
		pm.PosLevel4 = At(Obj("SpawnPoint4", pm.gameObject), 0f, 0f, 30f);
		pm.PosLevel5 = At(Obj("SpawnPoint5", pm.gameObject), 0f, 0f, 40f);

		g.levels = new GameObject[5];
		var dinos = new GameObject[5][];
		for (int l = 0; l < 5; l++)
		{
			var level = g.levels[l] = Obj("Level" + (l + 1), null, false);
			var spawner = Obj("Spawner", level, false);
			// Levels 1 to 4 hold five creatures; level 5 adds creatures 6 and 7, which are active
			// but sit under the inactive Spawner, so they appear only with it.
			dinos[l] = Enumerable.Range(1, l == 4 ? 7 : 5).Select(k => Creature(k, k <= 5 ? level : spawner, g, k > 5)).ToArray();
			var heli = At(Obj("Helicopter", level), 0f, 300f, 50f).AddComponent<HelicopterController>();
			heli.target = At(Obj("LandingPoint", level), 0f, 0f, 50f).transform;
			heli.player = player.transform;
			heli.enemyCreater = spawner.transform;
			heli.speed = 15f;
			// Only the first five are handed over for activation; the other two depend on the
			// spawner.
			heli.enemiesToActive = dinos[l].Take(5).ToArray();
			var path = Obj("Path", level);
			path.AddComponent<PathShow>();
			// x = 10w, and y alternates 5, 0, 5, 0 (w % 2 * 5), all at z 60; four waypoints give
			// three gizmo lines.
			for (int w = 1; w <= 4; w++) At(Obj("Waypoint" + w, path), w * 10f, w % 2 * 5f, 60f);
		}
		g.dinos1 = dinos[0];
		g.dinos2 = dinos[1];
		g.dinos3 = dinos[2];
		g.dinos4 = dinos[3];
		g.dinos5 = dinos[4];

		var gui = Obj("HUD");
		gui.AddComponent<GuiScale>();
		Obj("Crosshair", gui).AddComponent<GUITexture>().pixelInset = new Rect(384f, 224f, 32f, 32f);
		var hint = Obj("Hint", gui).AddComponent<GUIText>();
		hint.text = "Shoot the creatures";
		hint.pixelOffset = new Vector2(10f, 10f);
		hint.fontSize = 20;
	}

	/// <summary>Creature k of a level: Body, Head and Legs parts at its own x, each with Hit_Body.</summary>
	static GameObject Creature(int k, GameObject parent, GameUI g, bool active)
	{
		// Every level reuses the names Creature1..7 and Head1, Body1..., so lookups by name rely
		// on only one level being active.
		var creature = At(Obj("Creature" + k, parent, active, "Enemy"), k * 10f, 0f, 50f);
		var animation = creature.AddComponent<Animation>();
		animation.AddClip(new AnimationClip(), "walk");
		animation.AddClip(new AnimationClip(), "die");
		animation.Play("walk");
		creature.AddComponent<CharterScript>();
		var health = Obj("Health", creature);
		// The three Life objects are shared by all parts, so any three hits empty them.
		var life = Enumerable.Range(1, 3).Select(i => Obj("Life" + i, health)).ToArray();
		// Head at y 2, Body at 0, Legs at -2, all at the creature's x, so a shot at a part's (x,
		// y) hits that part.
		var y = 2f;
		foreach (var part in new[] { "Head", "Body", "Legs" })
		{
			var obj = At(Obj(part + k, creature), k * 10f, y, 50f);
			y -= 2f;
			obj.AddComponent<BoxCollider>();
			obj.AddComponent<Rigidbody>();
			var hitter = obj.AddComponent<Hit_Body>();
			hitter.parent = creature;
			hitter.life = life;
			hitter.diamond1 = g.DimndCount1;
			hitter.headshot = g.headshot_count;
		}
		return creature;
	}

	static void Title()
	{
		nextX = 0;
		MainCamera();
		var m = Obj("MainMenu").AddComponent<mainmenu>();
		m.play = Clickable("play");
		m.moreapps = Clickable("moreapps");
		// Named "feedback" in the scene while the field is fb.
		m.fb = Clickable("feedback");
		m.exit = Clickable("exit");
		m.dialogexit = Obj("dialogexit", null, false);
		// Yes and No sit under the inactive dialog, so the pointer cannot reach them until it
		// opens.
		m.yes = Clickable("yes", m.dialogexit);
		m.no = Clickable("no", m.dialogexit);
	}

	static void Levels()
	{
		nextX = 0;
		MainCamera();
		var obj = Obj("LevelSelection");
		obj.AddComponent<AudioSource>();
		var selection = obj.AddComponent<LevelSelection>();
		selection.bsound = new AudioClip { name = "click" };
		selection.levels = Enumerable.Range(1, 5).Select(i =>
		{
			var level = Clickable(i.ToString());
			level.GetComponent<BoxCollider>().enabled = false;
			level.AddComponent<SpriteRenderer>();
			return level;
		}).ToArray();
		Clickable("Back");
	}
}
