/*
 * Rebuilds each finished trick from ZClass's table and hand arrays and records a text fault for
 * any illegal card or wrong winner. Watch must be called repeatedly during play; it catches the
 * moment handOver turns true and then runs Check, which calls Fault once per seat in playing
 * order.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Watches each trick as it ends and checks every card against the rules of the game, the winner
/// against the highest trump (else the highest card of the led suit), and that the winner leads next.
/// </summary>
public class Referee
{
	public readonly List<string> Faults = new List<string>();
	public int Tricks, Trumped;
	/// <summary>
	/// One-based seat that led the current trick; 0 until the first card of a hand is seen.
	/// </summary>
	int leader;
	bool trumpPlayed, wasOver;

	public void Watch()
	{
		int seats = Application.loadedLevel == 4 ? 3 : 4;
		// Between hands the state resets, so the trump-lead check starts fresh each hand.
		if (!ZClass.elReady) { leader = 0; trumpPlayed = false; return; }
		if (leader == 0 && ZClass.playerCounter > 0) leader = ZClass.handWinner;
		if (ZClass.handOver && !wasOver && leader != 0) Check(seats);
		wasOver = ZClass.handOver;
	}

	void Check(int seats)
	{
		int[] table = seats == 3 ? ZClass.cardsArrayGom : ZClass.cardsArray;
		int[,] rows = seats == 3 ? ZClass.PlayerCardsGom : ZClass.PlayerCards;
		int koz = ZClass.koz, led = table[leader - 1] / 100, best = leader - 1, highLed = 0, highKoz = 0;
		for (int k = 0; k < seats; k++)
		{
			// Cards are suit*100+rank, walked from the leader round the table; the played card is
			// put back into the hand so Fault judges what the seat held.
			int s = (leader - 1 + k) % seats, c = table[s];
			List<int> hand = Enumerable.Range(0, rows.GetLength(1)).Select(i => rows[s, i]).Where(x => x != 0).Append(c).ToList();
			string fault = Fault(k == 0, c, hand, koz, led, highLed, highKoz);
			if (fault != null) Faults.Add("seat " + (s + 1) + " played " + c + ": " + fault + " (hand " + string.Join(" ", hand) + ")");
			if (c / 100 == led && c % 100 > highLed) highLed = c % 100;
			if (c / 100 == koz) highKoz = System.Math.Max(highKoz, c % 100);
			int b = table[best];
			// A card takes the lead if it outranks the current best in its suit or is a trump over
			// a non-trump; with trump 4, 404 beats 214 but 211 does not beat 404.
			if (c / 100 == b / 100 ? c % 100 > b % 100 : c / 100 == koz) best = s;
		}
		if (ZClass.handWinner != best + 1) Faults.Add("trick " + string.Join(" ", table.Take(seats)) + " went to seat " + ZClass.handWinner + ", not " + (best + 1));
		Tricks++;
		if (highKoz > 0) { Trumped++; trumpPlayed = true; }
		leader = best + 1;
	}

	string Fault(bool leading, int c, List<int> hand, int koz, int led, int highLed, int highKoz)
	{
		int suit = c / 100, rank = c % 100;
		int Highest(int s) => hand.Where(h => h / 100 == s).Select(h => h % 100).DefaultIfEmpty(0).Max();
		if (leading)
			return suit == koz && !trumpPlayed && hand.Any(h => h / 100 != koz) ? "led trump before any was played" : null;
		if (suit == led && led == koz || suit == koz && highKoz > 0 && Highest(led) == 0)
			return rank < highKoz && Highest(koz) > highKoz ? "did not beat the trump on the table" : null;
		if (suit == led)
			return ZClass.usteCikma == 0 && highKoz == 0 && rank < highLed && Highest(led) > highLed ? "did not beat the table" : null;
		if (Highest(led) > 0) return "did not follow suit";
		return suit != koz && Highest(koz) > 0 ? "did not trump when void" : null;
	}
}
