using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts a scene through the host as a new player would, and types the player's lines.</summary>
static class Play
{
	static StringWriter screen;

	/// <summary>The scripts' static fields as the game launches, read before any test changes them.</summary>
	static readonly Dictionary<FieldInfo, object> launch = new[] { typeof(GlobalScripts), typeof(Hit_Body), typeof(Selectmanage),
		typeof(GssAdSdk.TenlogixAds), typeof(PelderixAdSdk.MelrovikAds), typeof(Time), typeof(AudioListener) }
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(f => !f.IsLiteral && !f.IsInitOnly).ToDictionary(f => f, f => f.GetValue(null));

	/// <summary>A new run: the scripts' static state as at launch, the given PlayerPrefs, then the scene.</summary>
	public static void Start(string scene, params (string key, int value)[] prefs)
	{
		Start(scene, () => { }, prefs);
	}

	public static void Start(string scene, Action before, params (string key, int value)[] prefs)
	{
		foreach (var field in launch) field.Key.SetValue(null, field.Value);
		PlayerPrefs.values.Clear();
		foreach (var (key, value) in prefs) PlayerPrefs.SetInt(key, value);
		before();
		Console.SetOut(screen = new StringWriter());
		Console.SetError(TextWriter.Null);
		Host.Start(scene);
	}

	public static void Type(params string[] lines)
	{
		foreach (var line in lines) Host.Run(line);
	}

	/// <summary>What the player's screen printed since the run started.</summary>
	public static string Screen { get { return screen.ToString(); } }

	public static bool Shown(string name) { return GameObject.Find(name) != null; }

	public static GameObject Get(string name) { return GameObject.Find(name); }

	public static string Text(string name) { return Get(name).GetComponent<UILabel>().text; }

	public static int Pref(string key) { return PlayerPrefs.GetInt(key); }

	/// <summary>A level from the Game scene, played past the logo phase.</summary>
	public static void Level(int index, int rifle = 0)
	{
		Start("Game", () =>
		{
			GlobalScripts.CurrLevelIndex = index;
			Selectmanage.count = rifle;
		});
		Type("wait 26");
	}

	public static void Kill(int creature, string firstPart = "Body")
	{
		Type("shoot " + firstPart + creature, "shoot Body" + creature, "shoot Body" + creature);
	}
}
