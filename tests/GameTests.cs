/*
 * Plays the card-game scenes end to end through the Play helper: each test opens a scene, taps
 * objects by name, advances game time with Wait, reads on-screen texts and plays rounds with a
 * Referee that collects faults. Results are compared with the shared ZClass state, saved
 * PlayerPrefs and Engine's log and error list. PlayGame, which finishes a five-round game, is
 * shared with GommeliTests.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests
{
	/// <summary>
	/// The pair after the scene name presets a saved setting; gamesToWin 1 gives a five-round game,
	/// as the "Tur: 1/5" check below shows.
	/// </summary>
	[Fact]
	public void IhalesizRoundIsPlayedTrickByTrickAndScored()
	{
		Play.Open("SimpleGame", 1, ("gamesToWin", 1));
		Play.Tap("3");
		Play.Wait(2f);
		Assert.False(Play.Shown("blank"));
		Referee referee = new Referee();
		int refused = Play.PlayRound(referee, 1);
		Assert.True(refused > 0);
		Assert.Empty(referee.Faults);
		Assert.Equal(13, referee.Tricks);
		// Trumps must have won at least one of the 13 tricks, but not all of them.
		Assert.True(referee.Trumped > 0 && referee.Trumped < 13);
		int[] bids = (int[])ZClass.ElArray.Clone();
		for (int i = 0; i < 4; i++)
		{
			int took = ZClass.handCount[i], bid = bids[i];
			// Worked example: bid 3 and took 4 lies within 3 to 5, so the score is 3 * 10 + 1 =
			// 31; took 6 gives -30; a bid of 0 scores 50 only when no trick was taken, else -50.
			int score = bid == 0 ? (took == 0 ? 50 : -50) : took >= bid && took <= bid + 2 ? bid * 10 + took - bid : -bid * 10;
			Assert.Equal(ZClass.names[i] + ": " + score, Play.Text("score" + (i + 1)));
		}
		Assert.Equal(3, bids[0]);
		Assert.Equal("Tur: 1/5", Play.Text("tur"));
		Assert.Equal(13, ZClass.handCount.Sum());

		Play.Tap("continue");
		Play.Wait(1.5f);
		Assert.True(Play.Shown("blank"));
		Assert.Equal(13, Play.Hand(0).Length);
		// Continue starts round 2 with a fresh 13-card hand.
		Assert.Equal(2, ZClass.CurrentGame);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void IhaleliHumanOutbidsAndPicksTheTrump()
	{
		Play.Open("AuctionGame", 9);
		string[] said = Enumerable.Range(2, 3).Select(i => Play.Text("bid" + i)).Where(t => t != "").ToArray();
		Assert.NotEmpty(said);
		Assert.All(said, t => Assert.True(t == "PAS" || int.Parse(t) >= 5));
		int highest = ZClass.highestEl;
		// Repeating the current highest bid is refused, so bid1 stays unchanged; 13 is then
		// accepted and opens the trump panel.
		Play.Tap("" + highest);
		Assert.NotEqual("" + highest, Play.Text("bid1"));
		Play.Tap("13");
		Play.Wait(0.5f);
		Assert.Equal("13", Play.Text("bid1"));
		Assert.True(Play.Shown("kozBlank"));
		Play.SlideOnto("30", 0f, 1.2f);
		Assert.Empty(Engine.Errors);
		Assert.True(Play.Shown("kozBlank"));
		Play.Tap("30");
		Play.Wait(2f);
		Assert.Equal(3, ZClass.koz);
		Assert.Contains("koz (trump suit): 3", Program.Screen());
		Referee referee = new Referee();
		Play.PlayRound(referee, 1);
		Assert.Empty(referee.Faults);
		int took = ZClass.handCount[0];
		// The bidder scores the tricks taken if there are at least 13, else minus 13; for example,
		// 12 taken shows "Sen: -13".
		Assert.Equal("Sen: " + (took >= 13 ? took : -13), Play.Text("score1"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void IhaleliComputerWinsAndNamesItsSuit()
	{
		Play.Open("AuctionGame", 7);
		while (Play.Shown("blank") && ZClass.playTurn == 1)
		{
			Play.Tap("0");
			Play.Wait(0.5f);
		}
		Play.Wait(2f);
		Assert.False(Play.Shown("kozBlank"));
		Assert.NotEqual(1, ZClass.starter);
		Assert.Equal("" + ZClass.highestEl, Play.Text("bid" + ZClass.starter));
		Assert.Contains("koz (trump suit): " + ZClass.koz, Program.Screen());
		Referee referee = new Referee();
		Play.PlayRound(referee, 1);
		Assert.Empty(referee.Faults);
		Assert.Empty(Engine.Errors);
	}

	/// <summary>Plays the rounds left of a game of five, bidding firstBid or passing, up to the last score board.</summary>
	internal static void PlayGame(string firstBid, params int[] humanSeats)
	{
		// Runs up to round 5, starting from the current round, so callers preset gamesToWin to 1
		// and may begin the first round themselves.
		for (int round = ZClass.CurrentGame; round <= 5; round++)
		{
			if (firstBid != null && Play.Shown(firstBid)) Play.Tap(firstBid);
			for (int i = 0; i < 4 && Play.Shown("blank"); i++)
			{
				Play.Tap("0");
				Play.Wait(0.3f);
			}
			Play.Wait(0.5f);
			if (Play.Shown("kozBlank")) Play.Tap("40");
			Play.Wait(0.5f);
			if (Play.Shown("gom"))
			{
				foreach (string card in Play.Hand(0).Take(4)) Play.Tap(card);
				Play.Tap("gom");
			}
			Play.Wait(1.5f);
			Play.PlayRound(new Referee(), humanSeats);
			if (round < 5)
			{
				Assert.False(Play.Shown("returnToMenu") && !Play.Shown("continue"));
				Play.Tap("continue");
				Play.Wait(1.5f);
			}
		}
	}

	[Fact]
	public void WholeGameShowsTheWinnerAndKeepsTheHighScore()
	{
		Play.Open("SimpleGame", 3, ("gamesToWin", 1));
		PlayGame("2", 1);
		Assert.False(Play.Shown("continue"));
		// The highest score wins and ties go to the lowest seat: scores 40, 55, 55, 10 pick seat
		// index 1.
		int best = Enumerable.Range(0, 4).OrderByDescending(i => ZClass.scores[i]).ThenBy(i => i).First();
		Assert.Equal("Kazanan:\n" + ZClass.names[best], Play.Text("winText"));
		int mine = ZClass.scores[0];
		Play.Tap("returnToMenu");
		Play.Wait(1f);
		Assert.Equal(mine, PlayerPrefs.GetInt("ihalesiz5"));
		Play.Tap("yuksekSkorlar");
		Play.Wait(2f);
		Assert.Equal(mine > -1000 ? "" + mine : "", Play.Text("ihalesiz5"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void PauseFreezesPlayContinuesAndQuitOrBackLeaves()
	{
		Play.Open("SimpleGame", 4);
		Play.Tap("5");
		Play.Wait(2f);
		Play.Tap("pause");
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal("Sen: 0", Play.Text("You1"));
		Assert.Equal("Tur: 1/7", Play.Text("Game1"));
		int counter = ZClass.playerCounter;
		Play.Wait(5f);
		Assert.Equal(counter, ZClass.playerCounter);
		Play.Tap("cont");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Play.Shown("cont"));
		Play.Tap("pause");
		Play.Tap("quit");
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(1f, Time.timeScale);
		Play.Wait(1f);
		Play.Enter("SimpleGame");
		Play.Back();
		Assert.Equal(0, Application.loadedLevel);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void InterstitialIsShownOnceAtTheEndOfEveryThirdRound()
	{
		Play.Open("SimpleGame", 5);
		int before = Engine.Log.Count;
		for (int round = 1; round <= 3; round++)
		{
			Play.Tap("1");
			Play.Wait(2f);
			Play.PlayRound(new Referee(), 1);
			int shown = Engine.Log.Skip(before).Count(l => l.StartsWith("interstitial ad shown"));
			// Skip(before) counts only the lines logged during this test: no ad after rounds 1 and
			// 2, and exactly one after round 3.
			Assert.Equal(round == 3 ? 1 : 0, shown);
			Play.Tap("continue");
			Play.Wait(1.5f);
		}
	}
}
