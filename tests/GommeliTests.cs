/*
 * Covers the three-player gommeli scene: bidding from 8 to 16, the winner naming trump, the
 * four-card exchange through the gom button, sixteen refereed tricks, scoring, the saved high
 * score, pause and back. Faded reads a button's dimmed state from its material alpha.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GommeliTests
{
	static bool Faded(string name) { return Program.Find(name).GetComponent<Renderer>().material.color.a < 1f; }

	[Fact]
	public void AuctionOfThreeTakesYourBidOrPass()
	{
		Play.Open("gommeliOyun", 5);
		Assert.Equal("8", Play.Text("bid2"));
		Assert.Equal("PAS", Play.Text("bid3"));
		// With 8 already the highest bid, 8 is faded and refused while 9 is open.
		Assert.True(Faded("8") && !Faded("9"));
		Play.Tap("8");
		Assert.Equal("", Play.Text("bid1"));
		Play.Tap("9");
		Assert.Equal("9", Play.Text("bid1"));
		Assert.All(new[] { "bid2", "bid3" }.Select(Play.Text), t => Assert.True(t == "PAS" || int.Parse(t) >= 8 && int.Parse(t) <= 16));
		if (Play.Shown("blank"))
		{
			Play.Tap("0");
			Assert.Equal("PAS", Play.Text("bid1"));
		}
		Play.Wait(2f);
		Assert.False(Play.Shown("blank"));
	}

	[Fact]
	public void YouWinExchangeFourCardsAndPlaySixteenTricks()
	{
		Play.Open("gommeliOyun", 5);
		Play.Tap("16");
		Play.Wait(0.5f);
		Play.SlideOnto("30", 0f, 1.2f);
		Assert.Empty(Engine.Errors);
		Play.Tap("30");
		Play.Wait(0.5f);
		Assert.True(Faded("gom"));
		string[] hand = Play.Hand(0);
		float y = Program.Find(hand[0]).transform.position.y;
		Play.Tap(hand[0]);
		Play.Wait(0.5f);
		// One tap raises a card by more than 0.2; a second tap puts it back within 0.05 of where
		// it was.
		Assert.True(Program.Find(hand[0]).transform.position.y > y + 0.2f);
		Play.Tap(hand[0]);
		Play.Wait(0.5f);
		Assert.InRange(Program.Find(hand[0]).transform.position.y, y - 0.05f, y + 0.05f);
		// The last four of the 16 cards are chosen, which un-fades gom.
		foreach (string card in hand.Skip(12))
			Play.Tap(card);
		Assert.False(Faded("gom"));
		// Copied before the exchange so that the undealt cards can be looked for in the new hand.
		int[] undealt = (int[])ZClass.GomCards.Clone();
		Play.Tap("gom");
		Play.Wait(2f);
		string[] now = Play.Hand(0);
		Assert.Equal(16, now.Length);
		Assert.Empty(now.Intersect(hand.Skip(12)));
		Assert.All(undealt, c => Assert.Contains("" + c, now));
		Assert.Equal(3, ZClass.koz);
		Referee referee = new Referee();
		Play.PlayRound(referee, 1);
		Assert.Empty(referee.Faults);
		Assert.Equal(16, referee.Tricks);
		Assert.Equal(16, ZClass.handCountGom.Sum());
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void ComputerWinsNamesItsSuitAndTheRoundIsScored()
	{
		Play.Open("gommeliOyun", 6);
		int[,] suits = (int[,])ZClass.playerSuitCountGom.Clone();
		while (Play.Shown("blank") && ZClass.playTurn == 1) Play.Tap("0");
		Play.Wait(2f);
		int seat = ZClass.starter - 1;
		// The expected trump is the starter's longest suit, with ties going to the lowest suit
		// index, plus one because koz counts suits from 1.
		Assert.Equal(Enumerable.Range(0, 4).OrderByDescending(s => suits[seat, s]).First() + 1, ZClass.koz);

		Play.Open("gommeliOyun", 7);
		Play.Tap("0");
		Play.Wait(2f);
		Assert.Equal(2, ZClass.starter);
		Assert.False(Play.Shown("kozBlank"));
		Assert.Contains("koz (trump suit): " + ZClass.koz, Program.Screen());
		Referee referee = new Referee();
		Play.PlayRound(referee, 1);
		Assert.Empty(referee.Faults);
		Assert.Equal(16, referee.Tricks);
		for (int i = 0; i < 3; i++)
		{
			int took = ZClass.handCountGom[i], bid = ZClass.ElArrayGom[ZClass.starter - 1];
			// The bidder scores its tricks if it made its bid, else minus the bid; the others lose
			// the bidder's bid if they took fewer than 2, else score their tricks. With a bid of
			// 10, a bidder taking 9 gets -10, another seat taking 1 gets -10, and one taking 4
			// gets 4.
			int score = i == ZClass.starter - 1 ? (took >= ZClass.ElArrayGom[i] ? took : -ZClass.ElArrayGom[i]) : took < 2 ? -bid : took;
			Assert.Equal(ZClass.names[i] + ": " + score, Play.Text("score" + (i + 1)));
		}
		Assert.Equal("Tur: 1/7", Play.Text("tur"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void GommeliGameEndsStoresItsHighScoreAndPausesAndGoesBack()
	{
		Play.Open("gommeliOyun", 7, ("gamesToWin", 1));
		Play.Tap("0");
		Play.Wait(2f);
		Play.Tap("pause");
		Assert.Equal("Sen: 0", Play.Text("You1"));
		Play.Tap("cont");
		// No first bid is passed, since the human already bid 0 in this round.
		GameTests.PlayGame(null, 1);
		int best = Enumerable.Range(0, 3).OrderByDescending(i => ZClass.scores[i]).ThenBy(i => i).First();
		Assert.Equal("Kazanan:\n" + ZClass.names[best], Play.Text("winText"));
		int mine = ZClass.scores[0];
		Play.Tap("returnToMenu");
		Play.Wait(1f);
		Assert.Equal(mine, PlayerPrefs.GetInt("gommeli5"));
		Play.Enter("gommeliOyun");
		Play.Back();
		Assert.Equal(0, Application.loadedLevel);
		Assert.Empty(Engine.Errors);
	}
}
