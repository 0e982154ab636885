/*
 * Plays team games from the menu under each TeamMode setting and checks bidding, who acts for
 * which seat, trick legality through Referee, and the score and end-of-game boards. Seats 1 and 3
 * form one team and 2 and 4 the other, as the score names and TeamScore's index pairs show.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TeamTests
{
	/// <summary>
	/// Recomputes a team's score: the starting team scores its tricks if they reach its larger bid,
	/// else minus that bid; the other team scores its tricks unless it took fewer than 2. Example:
	/// starting team bids 9, takes 8, scores -9.
	/// </summary>
	static int TeamScore(int team)
	{
		int tricks = ZClass.handCount[team] + ZClass.handCount[team + 2];
		int bid = Mathf.Max(ZClass.ElArray[team], ZClass.ElArray[team + 2]);
		if (ZClass.starter - 1 == team || ZClass.starter - 1 == team + 2) return tricks >= bid ? tricks : -bid;
		return tricks < 2 ? -bid : tricks;
	}

	[Fact]
	public void TeamModeOnePlaysWithAComputerPartnerAndScoresTheTeams()
	{
		Play.Open("esliOyun", 9, ("TeamMode", 1));
		// Computer bids that are not blank must be PAS or at least 8.
		Assert.All(new[] { "bid2", "bid3", "bid4" }.Select(Play.Text).Where(t => t != ""), t => Assert.True(t == "PAS" || int.Parse(t) >= 8));
		Play.Tap("0");
		Play.Wait(2f);
		Assert.NotEqual(1, ZClass.starter);
		Assert.Contains("koz (trump suit): " + ZClass.koz, Program.Screen());
		Referee referee = new Referee();
		Play.PlayRound(referee, 1);
		Assert.Empty(referee.Faults);
		Assert.Equal(13, referee.Tricks);
		Assert.Equal("Sen & Yıldırım", Play.Text("score1"));
		Assert.Equal("Deniz & Arzu", Play.Text("score3"));
		Assert.Equal("" + TeamScore(0), Play.Text("score2"));
		Assert.Equal("" + TeamScore(1), Play.Text("score4"));
		Assert.Equal("Tur: 1/7", Play.Text("tur"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void TeamModeThreeOnePersonBidsPicksTrumpAndPlaysBothSeats()
	{
		Play.Open("esliOyun", 2, ("TeamMode", 3));
		Play.Tap("13");
		Play.Wait(0.5f);
		Play.Tap("20");
		Play.Wait(2f);
		Assert.Equal(2, ZClass.koz);
		Play.Until(() => Play.MyTurn(1));
		string[] partner = Play.Hand(2);
		// Tapping the partner's card on seat 1's turn must be ignored, leaving the partner's hand
		// unchanged.
		Play.Tap(partner[0]);
		Play.Wait(0.2f);
		Assert.True(Play.MyTurn(1));
		Assert.Equal(partner, Play.Hand(2));
		Referee referee = new Referee();
		// PlayRound taps a hand's cards in order until one goes, so some refusals are expected.
		Assert.True(Play.PlayRound(referee, 1, 3) > 0);
		Assert.Empty(referee.Faults);
		Assert.Equal(13, referee.Tricks);
		Assert.Empty(Play.Hand(2));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void TeamModeTwoTakesSeatThreesBidsAndCardsOnItsTurnAndTurnsTheTable()
	{
		Play.Open("esliOyun", 2, ("TeamMode", 2));
		Play.Tap("12");
		Play.Until(() => ZClass.playTurn == 3, 5f);
		Play.Wait(1f);
		Transform board = Program.Find("blank").transform;
		// While seat 3 acts the board is shown turned about 180 degrees.
		Assert.InRange(board.eulerAngles.z, 170f, 190f);
		Play.Tap("13");
		Assert.Equal("13", Play.Text("bid3"));
		Assert.Equal(1, ZClass.playTurn);
		Play.Tap("0");
		Play.Wait(0.5f);
		Assert.Equal(3, ZClass.starter);
		// A touch that starts off the buttons and ends on 10 must raise no engine error.
		Play.SlideOnto("10", 0f, 1.2f);
		Assert.Empty(Engine.Errors);
		Play.Tap("10");
		Play.Wait(2f);
		Assert.Equal(1, ZClass.koz);
		Referee referee = new Referee();
		Play.PlayRound(referee, 1, 3);
		Assert.Empty(referee.Faults);
		Assert.Equal(13, referee.Tricks);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void TeamGameEndsWithTheWinningTeamAndItsHighScoreAndPauses()
	{
		Play.Open("esliOyun", 4, ("TeamMode", 1), ("gamesToWin", 1));
		Play.Tap("0");
		Play.Wait(2f);
		Play.Tap("pause");
		Assert.Equal("Sen & Yıldırım", Play.Text("You1"));
		Assert.Equal("Tur: 1/5", Play.Text("Game1"));
		Play.Tap("cont");
		Assert.Equal(1f, Time.timeScale);
		GameTests.PlayGame(null, 1);
		// A tie in scores goes to the seat 1 team.
		Assert.Equal("Kazanan:\n" + (ZClass.scores[1] >= ZClass.scores[3] ? "Sen & Yıldırım" : "Deniz & Arzu"), Play.Text("winText"));
		int ours = ZClass.scores[1];
		Play.Tap("returnToMenu");
		Play.Wait(1f);
		Assert.Equal(ours, PlayerPrefs.GetInt("esli5"));
		Play.Enter("esliOyun");
		Play.Back();
		Assert.Equal(0, Application.loadedLevel);
		Assert.Empty(Engine.Errors);
	}
}
