// The host: starts the build's first scene, runs the engine's frames and turns typed lines into the
// player's input. `dotnet run --project example [SCENE]`; the commands are in the README.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Host
{
	/// <summary>
	/// A relative path, so the prefs file is read and written in whatever directory the host runs
	/// from.
	/// </summary>
	const string PrefsFile = "PlayerPrefs.txt";
	/// <summary>
	/// Far from every collider the scenes place, so a parked pointer hovers and clicks nothing.
	/// </summary>
	static readonly Vector3 offScreen = new Vector3(-100000f, -100000f, 0f);

	public static void Main(string[] args)
	{
		LoadPrefs();
		if (Start(args.Length > 0 ? args[0] : "Menu"))
		{
			string line;
			while (!Engine.quitRequested && (line = Console.ReadLine()) != null) Run(line);
			Application.Quit();
		}
		// Runs even when the scene name was unknown, which writes back the prefs just loaded.
		SavePrefs();
	}

	/// <summary>Loads the named scene as the editor plays the open scene, and runs its first frame.</summary>
	public static bool Start(string scene)
	{
		// Register clears the list first, so calling Start again does not stack duplicate scenes.
		Scenes.Register();
		// The first match wins: "Game" sits at index 2 and again at 5 to 9, so it always loads
		// index 2.
		var index = Engine.Scenes.FindIndex(s => s.Key == scene);
		if (index < 0)
		{
			// Distinct because "Game" is listed six times.
			Console.WriteLine("No scene " + scene + "; the build holds " + string.Join(", ", Engine.Scenes.Select(s => s.Key).Distinct()));
			return false;
		}
		// Cleared so that a quit from an earlier Start does not end this run at once.
		Engine.quitRequested = false;
		Input.mousePosition = offScreen;
		Engine.Load(index);
		Frames();
		return true;
	}

	/// <summary>Runs one command line; each runs at least one frame.</summary>
	public static void Run(string line)
	{
		// At most two parts, so a name after the command may itself hold spaces.
		var words = line.Trim().Split(new[] { ' ' }, 2);
		var arg = words.Length > 1 ? words[1].Trim() : "";
		switch (words[0])
		{
			case "press":
				var button = Find(arg, o => o.GetComponent<UIButton>() != null);
				if (button == null) Console.WriteLine("No active button " + arg);
				else if (button.GetComponent<UIButton>().onClick != null) button.GetComponent<UIButton>().onClick();
				Frames();
				break;
			case "click":
			case "hover":
				// A bare "hover" or "click" leaves target null, which parks the pointer off
				// screen.
				var target = arg == "" ? null : Find(arg, o => o.GetComponent<BoxCollider>() != null);
				if (arg != "" && target == null) Console.WriteLine("No active collider " + arg);
				// The z is dropped: only (x, y) places the pointer.
				Input.mousePosition = target == null ? offScreen : new Vector3(target.transform.position.x, target.transform.position.y, 0f);
				Input.leftButtonDown = words[0] == "click" && target != null;
				Frames();
				break;
			case "key":
				KeyCode key;
				if (!Enum.TryParse(arg, out key))
				{
					Console.WriteLine("No key " + arg);
					Frames();
					break;
				}
				// A key spans two frames: down and held in the first, released in the second.
				Input.keysDown.Add(key);
				Input.keysHeld.Add(key);
				Frames();
				Input.keysHeld.Remove(key);
				Input.keysUp.Add(key);
				Frames();
				break;
			case "shoot":
				Shoot(arg);
				Frames();
				break;
			case "wait":
				float seconds;
				// An unparsable or empty number leaves seconds at 0, which still runs one frame.
				float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds);
				// Frames = seconds / FrameSeconds rounded, at least 1; a quit during the wait ends
				// it early.
				for (int i = Math.Max(1, (int)Math.Round(seconds / Engine.FrameSeconds)); i > 0 && !Engine.quitRequested; i--) Frames();
				break;
			case "gizmos":
				foreach (var drawn in Engine.DrawGizmos()) Console.WriteLine("Gizmo line " + drawn);
				Frames();
				break;
			case "show":
				Show();
				Frames();
				break;
			case "quit":
				Application.Quit();
				break;
			case "":
				Frames();
				break;
			default:
				Console.WriteLine("Commands: press, click, hover, key, shoot, wait, gizmos, show, quit");
				Frames();
				break;
		}
		if (Engine.quitRequested) Console.WriteLine("Application quit");
	}

	/// <summary>One frame, and one more after each scene load so that the new scene starts.</summary>
	static void Frames()
	{
		// Frame() returning true asks for one more frame; at most 11 frames run per call.
		for (int loads = 0; Engine.Frame() && loads < 10; loads++) { }
	}

	static GameObject Find(string name, Func<GameObject, bool> fits)
	{
		// Repeated names are common (several "Menu" buttons), so the first active match wins.
		return Engine.ActiveObjects().FirstOrDefault(o => o.name == name && fits(o));
	}

	/// <summary>The rifle in hand fires along +z at NAME's (x, y), as the kit's bullet does.</summary>
	static void Shoot(string name)
	{
		var aim = Find(name, o => o.GetComponent<BoxCollider>() != null);
		if (!Engine.ActiveObjects().Any(o => o.GetComponent<Gun>() != null && o.GetComponent<Gun>().Active))
		{
			Console.WriteLine("No rifle in hand");
			return;
		}
		RaycastHit hit;
		// The ray starts at z = -1000 and runs along +z, so it reaches anything at the target's
		// (x, y).
		if (aim == null || !Physics.Raycast(new Ray(new Vector3(aim.transform.position.x, aim.transform.position.y, -1000f), new Vector3(0f, 0f, 1f)), out hit))
		{
			Console.WriteLine("Missed " + name);
			return;
		}
		Console.WriteLine("Shot hits " + hit.collider.name);
		var spark = new GameObject("spark");
		spark.transform.position = hit.point;
		spark.AddComponent<destroy>();
		var hitter = hit.collider.GetComponent<AS_BulletHiter>();
		if (hitter != null) hitter.OnHit(hit, null);
	}

	static void Show()
	{
		Console.WriteLine("Scene " + Engine.loadedLevel + " " + Engine.Scenes[Engine.loadedLevel].Key + ", timeScale " + Time.timeScale.ToString(CultureInfo.InvariantCulture));
		// An inactive object hides its whole subtree, children included.
		foreach (var root in Engine.Roots().Where(o => o.activeSelf)) Show(root, 0);
		Console.WriteLine("PlayerPrefs:");
		foreach (var pref in PlayerPrefs.values) Console.WriteLine("  " + pref.Key + " = " + pref.Value);
	}

	static void Show(GameObject obj, int depth)
	{
		var line = new string(' ', depth * 2) + obj.name;
		var label = obj.GetComponent<UILabel>();
		var mesh = obj.GetComponent<TextMesh>();
		var guiText = obj.GetComponent<GUIText>();
		var renderer = obj.GetComponent<Renderer>();
		var animation = obj.GetComponent<Animation>();
		if (obj.GetComponent<UIButton>() != null) line += " [button]";
		if (label != null) line += " \"" + label.text + "\"";
		if (mesh != null) line += " \"" + mesh.text + "\"";
		if (guiText != null) line += " \"" + guiText.text + "\" font " + guiText.fontSize;
		if (renderer != null && renderer.material != null) line += " material " + renderer.material.color;
		if (animation != null) line += " playing " + animation.playing;
		Console.WriteLine(line);
		foreach (var child in Engine.Children(obj).Where(o => o.activeSelf)) Show(child, depth + 1);
	}

	static void LoadPrefs()
	{
		if (!File.Exists(PrefsFile)) return;
		// Lines without exactly three tab-separated fields are skipped; a malformed int makes
		// int.Parse throw.
		foreach (var fields in File.ReadAllLines(PrefsFile).Select(l => l.Split('\t')).Where(f => f.Length == 3))
		{
			// Any type other than "int" is read back as a string.
			if (fields[0] == "int") PlayerPrefs.SetInt(fields[1], int.Parse(fields[2], CultureInfo.InvariantCulture));
			else PlayerPrefs.SetString(fields[1], fields[2]);
		}
	}

	static void SavePrefs()
	{
		File.WriteAllLines(PrefsFile, PlayerPrefs.values.Select(p => (p.Value is int ? "int" : "string") + "\t" + p.Key + "\t" + p.Value));
	}
}
