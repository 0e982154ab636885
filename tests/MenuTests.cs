/*
 * Checks the main menu in two ways: in-process with Play.Start and the tap and wait helpers, and
 * in a separate host process driven by text commands on standard input, whose printed screen is
 * parsed for object positions. A toggler is checked by sitting just above the option it marks.
 * Settings stored in the file named by CARDGAME_PREFS must survive a restart of the host.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class MenuTests
{
	static void Over(string toggler, string option)
	{
		Vector3 t = Program.Find(toggler).transform.position, o = Program.Find(option).transform.position;
		// A toggler must share the option's x and sit 0.35 above it, each within 0.05: for an
		// option at (1, 2), it must lie within x 0.95 to 1.05 and y 2.30 to 2.40.
		Assert.True(Math.Abs(t.x - o.x) < 0.05f && Math.Abs(t.y - o.y - 0.35f) < 0.05f, toggler + " is not over " + option);
	}

	[Fact]
	public void FirstStartWritesTheDefaultsAndSettlesTheTogglers()
	{
		Play.Start(1);
		Assert.Equal(new[] { "Sen", "Deniz", "Yıldırım", "Arzu" }, Enumerable.Range(1, 4).Select(i => PlayerPrefs.GetString("Player" + i)));
		// These are the first-start defaults; a gamesToWin of 2 puts its toggler over 7, and every
		// high-score key starts at -3000.
		Assert.Equal(new[] { 2, 2, 3, 2 }, new[] { "animationSpeed", "gamesToWin", "TeamMode", "CardHide" }.Select(PlayerPrefs.GetInt));
		foreach (string type in new[] { "ihaleli", "ihalesiz", "esli", "gommeli" })
			foreach (int count in new[] { 5, 7, 11, 13, 21 })
				Assert.Equal(-3000, PlayerPrefs.GetInt(type + count));
		Play.Tap("settings");
		Play.Wait(2f);
		Over("asCard", "medium");
		Over("gtwCard", "7");
		Over("fhCard", "yes");
		Over("musicCard", "on");
		Over("SFXCard", "on1");
		Play.Tap("tick");
		Play.Wait(2f);
		Play.Tap("KartlariCevir");
		Play.Wait(1f);
		Play.Tap("digerAyarlar");
		Play.Wait(2f);
		Over("blackCard", "1playerboth");
		Over("hCard", "Hide");
	}

	static string Run(string prefs, string commands)
	{
		ProcessStartInfo start = new ProcessStartInfo("dotnet", "\"" + typeof(Program).Assembly.Location + "\"")
		{ RedirectStandardInput = true, RedirectStandardOutput = true, UseShellExecute = false };
		start.Environment["CARDGAME_PREFS"] = prefs;
		using (Process host = Process.Start(start))
		{
			host.StandardInput.Write(commands);
			// Closing input ends the command stream, and reading all output before WaitForExit
			// keeps a full pipe from stalling the host.
			host.StandardInput.Close();
			string screen = host.StandardOutput.ReadToEnd();
			host.WaitForExit();
			return screen;
		}
	}

	static Vector2 At(string screen, string name)
	{
		// The last menu section and the last matching line give the most recent position after all
		// commands ran.
		screen = screen.Substring(screen.LastIndexOf("== menu_scene =="));
		Match m = Regex.Matches(screen, @"^  " + name + @" \((-?[\d.]+), (-?[\d.]+)\)", RegexOptions.Multiline).Last();
		return new Vector2(float.Parse(m.Groups[1].Value), float.Parse(m.Groups[2].Value));
	}

	static void Over(string screen, string toggler, string option)
	{
		Vector2 t = At(screen, toggler), o = At(screen, option);
		Assert.True(Math.Abs(t.x - o.x) < 0.05f && Math.Abs(t.y - o.y - 0.35f) < 0.05f, toggler + " is not over " + option + ":\n" + screen);
	}

	[Fact]
	public void SettingsAreStoredMoveTheirTogglersAndSurviveARestart()
	{
		// A fresh file for each run keeps settings from earlier runs out of the test.
		string prefs = Path.Combine(Path.GetTempPath(), "cardgame-test-" + Guid.NewGuid() + ".txt");
		string first = Run(prefs, "tap KartlariCevir\nwait 1\ntap digerAyarlar\nwait 2\ntap 2player\ntap NoHide\ntap tick\nwait 2\n"
			+ "tap KartlariCevir\nwait 1\ntap settings\nwait 2\ntap slow\ntap 21\ntap no\ntap off\ntap off1\nwait 1\nquit\n");
		Over(first, "asCard", "slow");
		Over(first, "gtwCard", "21");
		// Each Run is a new process, so these checks read back what the first run saved.
		string second = Run(prefs, "tap settings\nwait 2\nlook\nquit\n");
		Assert.Contains("music: stopped", second);
		Over(second, "asCard", "slow");
		Over(second, "gtwCard", "21");
		Over(second, "fhCard", "no");
		Over(second, "musicCard", "off");
		Over(second, "SFXCard", "off1");
		string third = Run(prefs, "tap KartlariCevir\nwait 1\ntap digerAyarlar\nwait 2\nlook\nquit\n");
		Over(third, "blackCard", "2player");
		Over(third, "hCard", "NoHide");
	}

	[Fact]
	public void MenuSlidesToItsPanelsFlipsAndGoesBack()
	{
		Play.Start(1);
		Transform menu = Program.Find("AuctionGame").transform.parent;
		Play.Tap("settings");
		Play.Wait(2f);
		Assert.Equal(12f, menu.position.x, 1);
		Assert.True(Play.Shown("Deniz"));
		Play.Tap("tick");
		Play.Wait(2f);
		Assert.Equal(0f, menu.position.x, 1);
		Play.Tap("yuksekSkorlar");
		Play.Wait(2f);
		// Settings slide the menu to x 12 and high scores slide it to -12; tick and Escape bring
		// it back to 0.
		Assert.Equal(-12f, menu.position.x, 1);
		Engine.Key(KeyCode.Escape);
		Play.Wait(2f);
		Assert.Equal(0f, menu.position.x, 1);
		Play.Tap("KartlariCevir");
		Play.Wait(1f);
		Assert.True(Play.Shown("esliOyun") && Play.Shown("gommeliOyun") && Play.Shown("digerAyarlar") && Play.Shown("moregames"));
		Assert.False(Play.Shown("AuctionGame"));
		Play.Tap("moregames");
		Play.Wait(2f);
		Assert.False(Play.Shown("ihaleli5"));
		Play.Tap("tick");
		Play.Wait(2f);
		Play.Tap("KartlariCevir");
		Play.Wait(1f);
		Assert.True(Play.Shown("AuctionGame") && !Play.Shown("esliOyun"));
		Assert.False(Engine.QuitRequested);
		Play.Back();
		// Back on the top menu asks the engine to quit.
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void HighScoresShowTheStoredScoresAboveMinus1000()
	{
		Play.Start(1, ("ihaleli7", 120), ("esli5", -2000), ("gommeli21", 0));
		Play.Tap("yuksekSkorlar");
		Play.Wait(2f);
		Assert.Equal("120", Play.Text("ihaleli7"));
		// Scores at or below -1000 show empty: -2000 and the unset -3000 are hidden, while 0 is
		// shown.
		Assert.Equal("", Play.Text("esli5"));
		Assert.Equal("0", Play.Text("gommeli21"));
		Assert.Equal("", Play.Text("ihalesiz13"));
	}

	[Fact]
	public void MusicOffStopsTheSoundtrackAndOnPlaysIt()
	{
		Play.Start(1);
		AudioSource music = GameObject.FindGameObjectWithTag("sound").audio;
		Play.Tap("settings");
		Play.Wait(2f);
		Play.Tap("off");
		Assert.False(music.isPlaying);
		// The music key holds 1 when the music is off and 0 when it is on.
		Assert.Equal(1, PlayerPrefs.GetInt("music"));
		Play.Tap("on");
		Assert.True(music.isPlaying);
		Assert.Equal(0, PlayerPrefs.GetInt("music"));
	}

	[Fact]
	public void NamesAreTypedFallBackToTheirDefaultsAndReachTheGame()
	{
		Play.Start(1);
		Play.Tap("settings");
		Play.Wait(2f);
		Play.Tap("Deniz");
		Assert.True(Engine.Type("Ali"));
		Assert.Equal("Ali", Play.Text("Deniz"));
		Assert.Equal("Ali", PlayerPrefs.GetString("Player2"));
		Play.Tap("Deniz");
		Engine.Type("");
		// An empty name falls back to its seat number, here "2. Oyuncu" for the second player.
		Assert.Equal("2. Oyuncu", Play.Text("Deniz"));
		Assert.Equal("2. Oyuncu", PlayerPrefs.GetString("Player2"));
		Play.Tap("Arzu");
		Engine.Type("");
		Assert.Equal("4. Oyuncu", PlayerPrefs.GetString("Player4"));
		Play.Tap("Yildo");
		Engine.Type("Uzunbirisimmm");
		// The long entry is not taken, and the previous name stays.
		Assert.Equal("Yıldırım", Play.Text("Yildo"));
		Play.Tap("tick");
		Play.Wait(2f);
		Play.Tap("SimpleGame");
		// Ruvo and Zeko show the names saved for players 2 and 4.
		Assert.Equal("2. Oyuncu", Play.Text("Ruvo"));
		Assert.Equal("4. Oyuncu", Play.Text("Zeko"));
	}
}
