using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the host's scenes as a player does: taps, waits and reads the screen.</summary>
public static class Play
{
	/// <summary>Starts the program on a fresh settings file, with the given settings already chosen.</summary>
	public static void Start(int seed, params (string key, int value)[] settings)
	{
		PlayerPrefs.FilePath = Path.Combine(Path.GetTempPath(), "cardgame-test-" + Guid.NewGuid() + ".txt");
		UnityEngine.Random.InitState(seed);
		Scenes.Register();
		Engine.Errors.Clear();
		Engine.LoadScene("menu_scene");
		Engine.Run(1f);
		foreach (var s in settings) PlayerPrefs.SetInt(s.key, s.value);
		Engine.LoadScene("menu_scene");
		Engine.Run(0.5f);
	}

	/// <summary>Starts the program at fast animation and opens a game from the menu, flipping to it if needed.</summary>
	public static void Open(string face, int seed, params (string key, int value)[] settings)
	{
		Start(seed, settings.Prepend(("animationSpeed", 3)).ToArray());
		Enter(face);
	}

	/// <summary>Opens a game from the menu, flipping to its face first if needed.</summary>
	public static void Enter(string face)
	{
		if (face == "esliOyun" || face == "gommeliOyun")
		{
			Tap("KartlariCevir");
			Wait(1f);
		}
		Tap(face);
		Wait(1.5f);
	}

	/// <summary>The phone's back key.</summary>
	public static void Back()
	{
		Engine.Key(KeyCode.Escape);
		Engine.Step();
	}

	public static void Tap(string name)
	{
		Assert.True(Program.Tap(name), name + " is not on the screen:\n" + Program.Screen());
	}

	/// <summary>A touch that begins at a point off the buttons and ends on the named one, as a finger slides onto it.</summary>
	public static void SlideOnto(string name, float fromX, float fromY)
	{
		Engine.Touch(Camera.main.WorldToScreenPoint(new Vector3(fromX, fromY, 0f)), TouchPhase.Began);
		Engine.Step();
		Engine.Touch(Camera.main.WorldToScreenPoint(Program.Find(name).transform.position), TouchPhase.Ended);
		Engine.Step();
	}

	public static void Wait(float seconds) { Engine.Run(seconds); }

	public static string Text(string name) { return Program.Find(name).GetComponent<TextMesh>().text; }

	public static bool Shown(string name) { return Program.Find(name) != null; }

	/// <summary>Waits until the condition holds, failing after the given seconds of play.</summary>
	public static void Until(Func<bool> done, float seconds = 120f)
	{
		for (float t = 0f; !done(); t += 0.1f)
		{
			Assert.True(t < seconds, "timed out; screen:\n" + Program.Screen());
			Engine.Run(0.1f);
		}
	}

	/// <summary>Human seats' cards in hand, as card names.</summary>
	public static string[] Hand(int row)
	{
		int[,] cards = Application.loadedLevel == 4 ? ZClass.PlayerCardsGom : ZClass.PlayerCards;
		return Enumerable.Range(0, cards.GetLength(1)).Select(i => cards[row, i]).Where(c => c != 0).Select(c => "" + c).ToArray();
	}

	public static bool MyTurn(int seat)
	{
		return ZClass.elReady && !ZClass.handOver && ZClass.playTurn == seat && (seat == 1 ? ZClass.playerOneBool : ZClass.playerThreeBool);
	}

	/// <summary>
	/// Plays tricks until the score board is up: on a human seat's turn, taps its cards in order until
	/// one goes. Returns how many were refused.
	/// </summary>
	public static int PlayRound(Referee referee, params int[] humanSeats)
	{
		int refused = 0;
		Until(() =>
		{
			referee.Watch();
			foreach (int seat in humanSeats)
				if (MyTurn(seat) && Shown("pause"))
				{
					foreach (string card in Hand(seat - 1))
					{
						Tap(card);
						Wait(0.05f);
						if (!MyTurn(seat)) break;
						refused++;
					}
				}
			return Shown("continue") || Shown("returnToMenu") && !Shown("pause");
		}, 400f);
		return refused;
	}
}
