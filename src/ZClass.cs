using UnityEngine;

/// <summary>
/// Static state shared across scenes, which TouchScript fills before each game scene loads.
/// </summary>
public class ZClass : MonoBehaviour {
	public static int[] scores = new int[4];//keeping the scores
	public static string[] names = new string[4];//keeping the names
	public static int[,] highScore = new int[4,5];//keeping the high scores
	
	/// <summary>
	/// Read and cleared by TouchScript.Start, which copies highScore into PlayerPrefs.
	/// </summary>
	public static bool finishedGame = false;//if true, the high scores are written to the player prefs

	/// <summary>
	/// 1-based: 1 shows cards, 2 hides them.
	/// </summary>
	public static int CardHide;
	/// <summary>
	/// 1-based: 1 is "1playersingle", 2 is "2player", 3 is "1playerboth". flipElTablosu rotates the
	/// table only in mode 2.
	/// </summary>
	public static int TeamMode;

	public static int CurrentGame;//the game number is kept here
	public static int firstPlayer;//who opened the bidding this round, 0 before the first round
	/// <summary>
	/// Holds 5, 7, 11, 13 or 21, set from the gamesToWin setting.
	/// </summary>
	public static int AllGame;//how many games to win

	public static float wait;//game speed
	public static int tableSpeed;
	public static int handOverSpeed;
	public static int BigSpeed;

	/// <summary>
	/// 0 means on and 1 means off; music uses the same encoding.
	/// </summary>
	public static int SFX;//sound effects settings
	/// <summary>
	/// 0 is "yes", 1 is "no".
	/// </summary>
	public static int usteCikma;//forceHigherCard settings

	public static int esliOyun;//is this game in team mode(1) or not(0)
	public static int music;//sound settings
	/// <summary>
	/// TouchScript also sets 0 for the gommeli scene.
	/// </summary>
	public static int type;//which type of game it is? 0 for ihaleli and esli degil, 1 for ihalesiz and onlu bizim eller
	
	public static bool harbiCevir;

	/// <summary>
	/// These are recomputed every frame in TouchScript.Update from the selected option plus
	/// yMargin.
	/// </summary>
	public static Vector3 asDestination;//destination for animation speed toggler
	public static Vector3 gtwDestination;//destination for games to play toggler
	public static Vector3 fhcDestination;//destination for force high card toggler
	public static Vector3 musicDestination;//destination for music toggler
	public static Vector3 SFXdestination;//destination for sound settings
	public static Vector3 esliModdestination;//destination for team mode settings
	public static Vector3 cardHidedestination;//destination for hide settings
	
	public static int highestEl;//highest bid
	public static int gomCardCount;//gommeli game card count holder
	public static int playTurn;//hold the player turn
	public static int starter;//who starts to play a hand, in gommeli, 10c starts
	public static int koz;//hold the koz in gommeli, due to mechanics of this game, koz names are not string, int, but int, int type
	public static int highestKozCard;//in gommeli
	public static int OrtadakiHighestSuitCard;
	public static int cardsLeft;//for ai
	public static int sCard;//for ai
	public static int cardsLeftfor3;//for ai
	public static int selectedCard;//temp index holder of card

	public static int[] ElArray = new int[4];
	public static int[] ElArrayGom = new int[3];
	public static int[,] PlayerCards = new int[4,13];//cards in suit
	public static int[,] PlayerCardsGom = new int[3,16];//cards in suit, but 4 cards get removed from the deck in gommeli
	public static int[,] playerSuitCount = new int[4,4];//number of cards in suit
	public static int[,] playerSuitCountGom = new int[3,4];//number of cards in suit, but 4 cards get removed from the deck in gommeli
	public static bool[,] placeHolderDeck = new bool[4,13];//this is to show/hide ai's cards
	public static int[] GomCards = new int[4];//which cards are there in the table
	public static int[] cardsArray = new int[4];// this holds the values of the played cards, convert it to card type
	public static int[] cardsArrayGom = new int[4];// this holds the values of the played cards in gommeli
	public static int[] handCount = new int[4];//how many turns have been played so far, so is the hand is ready or not, when 4 it will reset and give score
	public static int[] handCountGom = new int[3];//how many turns have been played so far in gommeli, so is the hand is ready or not, when 3 it will reset and give score

	public static bool kilit;//is the game waiting for input etc
	public static bool elReady;//is bidding done
	public static bool gomIsGone;//if 10 diamond is played, set this true
	public static bool check;//this helps player to decide what to play in a hand
	public static bool gomIsHere;
	public static bool reCheck;//this helps player to find out if there is a reason to change playCard or not, when it is no longer necessary to store playCard
	public static bool playerOneBool;
	public static bool kozCikti;
	public static bool kozVar;
	public static bool sortBool;//sort the cards in player prefs
	public static bool ready;//bool for the player to wait, in order to play the animation etc
	public static bool handOver;//bool to toggle the owner of the hand
	public static bool playerThreeBool;//for animation
	public static bool sortBoolfor3;//for ai

	public static string touchCard;

	public static int playerCounter;//count of the players who played the card so far, once it gets to 3(zero based) the hand will finish
	public static int handWinner;
}
