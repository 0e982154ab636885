using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// The start: does the engine's part. Loads menu_scene, turns typed commands into touches, keys and
/// keyboard text, runs the frames and prints what is on screen after each command.
/// </summary>
public static class Program
{
	public static int Main()
	{
		string prefs = Environment.GetEnvironmentVariable("CARDGAME_PREFS");
		if (!string.IsNullOrEmpty(prefs)) PlayerPrefs.FilePath = prefs;
		Scenes.Register();
		Engine.LoadScene("menu_scene");
		Engine.Run(1f);
		int logged = 0;
		Console.WriteLine("commands: tap NAME, back, type TEXT, wait SECONDS, look, quit");
		Console.Write(Screen());
		string line;
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
		{
			string reply = Command(line.Trim());
			if (reply == null) break;
			for (; logged < Engine.Log.Count; logged++) Console.WriteLine("log: " + Engine.Log[logged]);
			Console.Write(reply);
		}
		PlayerPrefs.Save();
		if (Engine.QuitRequested) Console.WriteLine("(the game quit)");
		return 0;
	}

	/// <summary>Runs one command and returns what to print; null ends the program.</summary>
	public static string Command(string line)
	{
		string verb = line.Split(' ')[0];
		string arg = line.Length > verb.Length ? line.Substring(verb.Length + 1) : "";
		switch (verb)
		{
			case "tap":
				if (!Tap(arg)) return "no " + arg + " on the screen\n";
				break;
			case "back":
				Engine.Key(KeyCode.Escape);
				Engine.Step();
				break;
			case "type":
				if (!Engine.Type(arg)) return "no keyboard is open\n";
				break;
			case "wait":
				float seconds;
				if (!float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) return "wait SECONDS\n";
				Engine.Run(seconds);
				break;
			case "look":
			case "":
				break;
			case "quit":
				return null;
			default:
				return "commands: tap NAME, back, type TEXT, wait SECONDS, look, quit\n";
		}
		return Screen();
	}

	/// <summary>The active object called name, inside the camera view.</summary>
	public static GameObject Find(string name)
	{
		return Engine.Objects.FirstOrDefault(o => o.name == name && Camera.main.InView(o.transform.position));
	}

	/// <summary>
	/// A touch that begins on one frame and ends on the next, at the object's screen point; then one
	/// more frame, as a phone runs at once, so what the tap started is on the screen.
	/// </summary>
	public static bool Tap(string name)
	{
		GameObject go = Find(name);
		if (go == null) return false;
		Vector2 at = Camera.main.WorldToScreenPoint(go.transform.position);
		Engine.Touch(at, TouchPhase.Began);
		Engine.Step();
		Engine.Touch(at, TouchPhase.Ended);
		Engine.Step();
		Engine.Step();
		return true;
	}

	static bool IsCard(GameObject o)
	{
		return o.GetComponent<Card>() != null || o.GetComponent<CardTeam>() != null || o.GetComponent<CardGom>() != null;
	}

	/// <summary>
	/// The objects in view, top to bottom, with their text; the cards on the table; and the cards in
	/// the human hands (gömmeli: * marks a card chosen for the exchange).
	/// </summary>
	public static string Screen()
	{
		List<string> lines = new List<string> { "== " + Scenes.Names[Application.loadedLevel] + " ==" };
		List<GameObject> seen = Engine.Objects.Where(o => o.name != "Background" && Camera.main.InView(o.transform.position)).ToList();
		foreach (GameObject o in seen.Where(o => !IsCard(o)).OrderByDescending(o => o.transform.position.y).ThenBy(o => o.transform.position.x))
		{
			TextMesh text = o.GetComponent<TextMesh>();
			Renderer r = o.GetComponent<Renderer>();
			bool collider = o.GetComponent<Collider>() != null && !o.GetComponent<Collider>().isTrigger;
			if (text == null && r == null && !collider || r != null && !r.enabled) continue;
			string shown = (text == null ? "" : "  \"" + text.text.Replace("\n", " / ") + "\"") + (r != null && r.material.color.a < 1f ? "  (faded)" : "");
			lines.Add(string.Format(CultureInfo.InvariantCulture, "  {0} ({1:0.00}, {2:0.00}){3}", o.name, o.transform.position.x, o.transform.position.y, shown));
		}
		GameObject music = GameObject.FindGameObjectWithTag("sound");
		if (music != null) lines.Add("music: " + (music.audio.isPlaying ? "playing" : "stopped"));
		bool gom = Application.loadedLevel == 4;
		if (Application.loadedLevel != 0 && ZClass.elReady) lines.Add("koz (trump suit): " + ZClass.koz);
		int[,] cards = gom ? ZClass.PlayerCardsGom : ZClass.PlayerCards;
		HashSet<string> held = new HashSet<string>();
		for (int row = 0; row < 3; row += 2)
		{
			if (row == 2 && (Application.loadedLevel != 3 || ZClass.TeamMode == 1)) break;
			List<string> hand = new List<string>();
			for (int i = 0; i < cards.GetLength(1); i++)
			{
				int c = cards[row, i];
				if (c == 0 || Engine.Objects.All(o => o.name != "" + c)) continue;
				held.Add("" + c);
				hand.Add(c + (gom && ZClass.gomIsHere && ZClass.placeHolderDeck[c / 100 - 1, c % 100 - 2] ? "*" : ""));
			}
			if (Application.loadedLevel != 0) lines.Add((row == 0 ? "hand: " : "hand of seat 3: ") + string.Join(" ", hand));
		}
		List<string> onTable = seen.Where(o => IsCard(o) && !held.Contains(o.name) && Math.Abs(o.transform.position.y - 0.3f) < 1.5f).Select(o => o.name).ToList();
		if (onTable.Count > 0) lines.Add("table: " + string.Join(" ", onTable));
		return string.Join("\n", lines) + "\n";
	}
}
