/*
 * Stages single tricks on a fixed deal and checks which taps the game accepts: Turn plays to the
 * human's first turn and then overwrites ZClass's trick state, and Goes reports whether a tapped
 * card ended the human's turn.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The card rules, through the human's touches on the dealt hand of seed 38 (ihalesiz, spades
/// trump): clubs void; hearts 214 211 210 206 203; diamonds 314 311 305 302; spades 409 408 405 404.
/// </summary>
public class RuleTests
{
	static void Turn(int leader, int ledCard, int usteCikma = 0, int highestKoz = 0, bool kozCikti = false)
	{
		Play.Start(38, ("animationSpeed", 3));
		Play.Tap("SimpleGame");
		Play.Wait(1.5f);
		Play.Tap("13");
		Play.Until(() => Play.MyTurn(1));
		Assert.Equal(new[] { "409", "408", "405", "404", "314", "311", "305", "302", "214", "211", "210", "206", "203" }, Play.Hand(0));
		ZClass.handWinner = leader;
		ZClass.cardsArray[leader - 1] = ledCard;
		ZClass.OrtadakiHighestSuitCard = ledCard % 100;
		ZClass.usteCikma = usteCikma;
		ZClass.kozVar = highestKoz > 0;
		ZClass.highestKozCard = highestKoz;
		// Any trump already on the table also marks trump as played.
		ZClass.kozCikti = kozCikti || highestKoz > 0;
	}

	static bool Goes(string card)
	{
		Play.Tap(card);
		Play.Wait(0.2f);
		// The game clears playerOneBool once it accepts a card, so a refused card leaves it set.
		return !ZClass.playerOneBool;
	}

	[Fact]
	public void CardsMustFollowSuitAndBeatTheTableWhenTheyCan()
	{
		Turn(2, 207);
		// 207 leads hearts: off-suit cards and a heart under 7 are refused while higher hearts are
		// held; with usteCikma 1 the low heart is allowed.
		Assert.False(Goes("314"));
		Assert.False(Goes("404"));
		Assert.False(Goes("203"));
		Assert.Equal(13, Play.Hand(0).Length);
		Assert.True(Goes("210"));
		Assert.Equal(12, Play.Hand(0).Length);

		Turn(2, 207, usteCikma: 1);
		Assert.False(Goes("302"));
		Assert.True(Goes("203"));
	}

	[Fact]
	public void TrumpOnlyWhenVoidAndThenOverTheTrumpOnTheTable()
	{
		Turn(3, 107);
		Assert.False(Goes("214"));
		Assert.True(Goes("404"));

		Turn(3, 107, highestKoz: 6);
		Assert.False(Goes("405"));
		Assert.True(Goes("408"));
	}

	[Fact]
	public void TrumpLeadsOnlyAfterTrumpWasPlayed()
	{
		Turn(1, 0);
		Assert.False(Goes("409"));
		Assert.True(Goes("302"));

		Turn(1, 0, kozCikti: true);
		Assert.True(Goes("409"));
	}

	[Fact]
	public void ComputerSeatsOnlyPlayAllowedCardsAndTheBestCardTakesTheTrick()
	{
		Referee referee = new Referee();
		foreach (int usteCikma in new[] { 0, 1 })
		{
			Play.Start(10 + usteCikma, ("animationSpeed", 3), ("ustecikma", usteCikma));
			Play.Tap("SimpleGame");
			Play.Wait(1.5f);
			Play.Tap("13");
			Play.PlayRound(referee, 1);
		}
		Assert.Equal(26, referee.Tricks);
		Assert.Empty(referee.Faults);
		// Across 26 tricks at least one, but not every, trick must have been trumped.
		Assert.InRange(referee.Trumped, 1, 25);
	}
}
