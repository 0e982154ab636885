/*
 * Builds each scene's object tree in code when the engine loads it. Register pairs the five scene
 * names with builder methods. Make creates positioned objects with optional box colliders and
 * text, Hidden deactivates them, and Wire adds a script and copies an anonymous object's
 * properties into its same-named fields. Menu lays out the title faces, the settings panels and
 * the high-score grid. Game(mode) lays out one game table, its 52 cards, the seat labels, the
 * pause and score boards, and the trump and bid boards. Engine.LoadScene runs a builder with Awake
 * held back and then awakens the active objects, so the builders only create and wire.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds the game's five scenes in code, as the engine would load them: every object the scripts
/// look up by name or tag, and every public field they read, wired. Art is blank.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// The order must match Register, because Engine.AddScene order becomes
	/// Application.loadedLevel; the host program prints Names[loadedLevel] and treats level 4 as
	/// gömmeli.
	/// </summary>
	public static readonly string[] Names = { "menu_scene", "start_scene", "auction_scene", "team_scene", "gommeli_scene" };

	public static void Register()
	{
		Engine.AddScene("menu_scene", Menu);
		Engine.AddScene("start_scene", () => Game(1));
		Engine.AddScene("auction_scene", () => Game(2));
		Engine.AddScene("team_scene", () => Game(3));
		Engine.AddScene("gommeli_scene", () => Game(4));
	}

	/// <summary>An object at a local position; a box gives it a collider of that size in world units.</summary>
	static GameObject Make(string name, float x, float y, float z = 0f, GameObject parent = null, float w = 0f, float h = 0f, string text = null)
	{
		GameObject go = new GameObject(name);
		// The parent is set before the position, so x, y and z are offsets from the parent; w and
		// h size a box only when w is positive.
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, z);
		if (w > 0f) go.AddComponent<Collider>().size = new Vector3(w, h, 1f);
		if (text != null) go.AddComponent<TextMesh>().text = text;
		return go;
	}

	/// <summary>
	/// Deactivated objects are skipped by Engine.Objects, by raycasts and by Step, so their scripts
	/// neither start nor update until something activates them.
	/// </summary>
	static GameObject Hidden(GameObject go)
	{
		go.SetActive(false);
		return go;
	}

	/// <summary>Sets the script's fields named like the properties of the given object, as a scene file does.</summary>
	static T Wire<T>(GameObject go, object fields = null) where T : Component, new()
	{
		T c = go.AddComponent<T>();
		if (fields == null) return c;
		// Each property name must match an instance field of T, public or not, or GetField returns
		// null and the call throws. Values are assigned by reference, so an array passed to two
		// scripts, like handText in Game, is shared by both.
		foreach (PropertyInfo p in fields.GetType().GetProperties())
			typeof(T).GetField(p.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(c, p.GetValue(fields));
		return c;
	}

	static void Background()
	{
		// At z 10 this full-screen box is the farthest collider, so Physics.Raycast, which keeps
		// the smallest z, returns it only when nothing else is under the point; the host's listing
		// skips it by name.
		GameObject bg = Make("Background", 0f, 0f, 10f, null, 5.7f, 10.2f);
		bg.AddComponent<SpriteRenderer>().sprite = new Sprite { bounds = new Bounds { size = Vector3.one } };
		bg.AddComponent<ScaleBackground>();
	}

	static void Menu()
	{
		Background();
		// Tagged "sound", the tag the host program looks up to report whether music is playing.
		GameObject music = Make("Soundtrack", 0f, 0f, 20f);
		music.tag = "sound";
		music.AddComponent<AudioSource>();
		music.AddComponent<Soundtrack>();

		GameObject menu = Make("menu", 0f, 0f);
		GameObject[] faces = new GameObject[8];
		string[] faceNames = { "AuctionGame", "SimpleGame", "settings", "esliOyun", "gommeliOyun", "digerAyarlar", "yuksekSkorlar", "moregames" };
		for (int i = 0; i < 8; i++)
		{
			// Slots 0 to 3 form a two-by-two grid. Faces 3, 4, 5 and 7 land on the same slots as
			// 0, 1, 2 and 6 (i = 4 gives slot 1, x 1.2, y 1.6) and start inactive.
			int slot = i >= 6 ? 3 : i % 3;
			faces[i] = Make(faceNames[i], slot % 2 == 0 ? -1.2f : 1.2f, slot < 2 ? 1.6f : -1.6f, 0f, menu, 2f, 2.8f);
			Wire<FlipScript>(faces[i], new { rotationSpeed = 5f, startRotation = 0f });
			if (i == 3 || i == 4 || i == 5 || i == 7) faces[i].SetActive(false);
		}
		GameObject cevir = Make("KartlariCevir", 0f, -3.9f, 0f, menu, 2.4f, 0.8f);
		Wire<rotate>(Make("logo", 0f, 3.9f, 0f, menu, 0f, 0f, "Koz"), new { speed = 3f, wait = 2f });

		GameObject settingsMenu = Make("settingsMenu", -12f, 0f, 0f, menu);
		GameObject moreSettings = Hidden(Make("moreSettings", -12f, 0f, 0f, menu));
		GameObject topScores = Make("topScoresObject", 12f, 0f, 0f, menu);
		GameObject moreGames = Hidden(Make("moreGamesObject", 12f, 0f, 0f, menu, 0f, 0f, ""));
		// Both ticks share one name; the host's Find takes the first active one in camera view, so
		// which tick a tap reaches depends on which side is on screen.
		GameObject tickSet = Make("tick", -12f, -4.3f, 0f, menu, 1f, 0.7f);
		GameObject tickBad = Make("tick", 12f, -4.3f, 0f, menu, 1f, 0.7f);

		string[] nameObjects = { "You", "Deniz", "Yildo", "Arzu" };
		string[] defaults = { "Sen", "Deniz", "Yıldırım", "Arzu" };
		GameObject[] names = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			// An empty stored name falls back to that seat's default.
			string stored = PlayerPrefs.GetString("Player" + (i + 1));
			names[i] = Make(nameObjects[i], -2.1f + 1.4f * i, 4f, 0f, settingsMenu, 1.3f, 0.5f, stored == "" ? defaults[i] : stored);
			// The small scale does not shrink the 1.3 by 0.5 box, because Collider.Contains
			// measures from size only.
			names[i].transform.localScale = new Vector3(0.015f, 0.015f, 1f);
			names[i].AddComponent<keyboardCheck>();
		}

		Func<GameObject, float, string[], float, GameObject[]> options = (panel, y, keys, width) =>
		{
			GameObject[] row = new GameObject[keys.Length];
			// Centres the row on x 0 with 0.15 gaps. Three keys 1.3 wide sit at x -1.45, 0 and
			// 1.45; five keys 0.8 wide sit at -1.9, -0.95, 0, 0.95 and 1.9.
			for (int i = 0; i < keys.Length; i++)
				row[i] = Make(keys[i], (i - (keys.Length - 1) / 2f) * (width + 0.15f), y, 0f, panel, width, 0.5f);
			return row;
		};
		GameObject[] animSpeed = options(settingsMenu, 2.6f, new[] { "slow", "medium", "fast" }, 1.3f);
		GameObject[] gamesToWin = options(settingsMenu, 1.4f, new[] { "5", "7", "11", "13", "21" }, 0.8f);
		GameObject[] forceHigherCard = options(settingsMenu, 0.2f, new[] { "yes", "no" }, 1.3f);
		GameObject[] musicSet = options(settingsMenu, -1f, new[] { "on", "off" }, 1.3f);
		GameObject[] sfxSet = options(settingsMenu, -2.2f, new[] { "on1", "off1" }, 1.3f);
		GameObject[] esliMod = options(moreSettings, 1.5f, new[] { "1playersingle", "2player", "1playerboth" }, 1.6f);
		GameObject[] cardHide = options(moreSettings, 0f, new[] { "NoHide", "Hide" }, 1.3f);
		// These marker objects have a renderer but no collider, so taps pass through them to the
		// options.
		foreach (string toggler in new[] { "asCard", "gtwCard", "fhCard", "musicCard", "SFXCard" })
			{ GameObject t = Make(toggler, 0f, 0f, 0.5f, settingsMenu); t.AddComponent<Renderer>(); t.AddComponent<SettingsLerp>(); }
		foreach (string toggler in new[] { "blackCard", "hCard" })
			{ GameObject t = Make(toggler, 0f, 0f, 0.5f, moreSettings); t.AddComponent<Renderer>(); t.AddComponent<SettingsLerp>(); }

		string[] types = { "ihaleli", "ihalesiz", "esli", "gommeli" };
		int[] counts = { 5, 7, 11, 13, 21 };
		// Makes one text per game type and target score, named like "esli11"; i = 2, j = 2 puts
		// that one at (0.7, 0.7) on the scores panel.
		for (int i = 0; i < 4; i++)
			for (int j = 0; j < 5; j++)
				Make(types[i] + counts[j], -2.1f + 1.4f * i, 2.5f - 0.9f * j, 0f, topScores, 0f, 0f, "").AddComponent<yuksekSkor>();

		// Shorthand members such as cevir take the variable's name as the field name. a to h
		// repeat the eight faces in order, so faces 0, 1, 2 and 6 are also set as Agame, Sgame,
		// Set and Bad.
		Wire<TouchScript>(menu, new
		{
			Agame = faces[0], Sgame = faces[1], Set = faces[2], Bad = faces[6], TickSet = tickSet, TickBad = tickBad,
			Name1 = names[0], Name2 = names[1], Name3 = names[2], Name4 = names[3],
			a = faces[0], b = faces[1], c = faces[2], d = faces[3], e = faces[4], f = faces[5], g = faces[6], h = faces[7],
			cevir, settingsMenu, moreSettings, moreGamesObject = moreGames, topScoresObject = topScores,
			maxKarakter = 10, speed = 5f, yMargin = 0.35f, flipTime = 0.3f,
			animSpeed, gamesToWin, forceHigherCard, musicSet, SFXset = sfxSet, esliMod, cardHide,
		});
	}

	/// <summary>mode 1 ihalesiz, 2 ihaleli, 3 eşli, 4 gömmeli.</summary>
	static void Game(int mode)
	{
		// Gömmeli uses three seats and the others four; seats sizes the label, bid and score
		// arrays and the TableController's players.
		bool gom = mode == 4, team = mode == 3;
		int seats = gom ? 3 : 4;
		Background();
		// Inactive, so TableController neither starts nor updates until the table is activated.
		// Its y of 0.3 is the centre the host uses to tell table cards from hand cards.
		GameObject table = Hidden(Make("table", 0f, 0.3f, 5f));
		GameObject hud = Make("hud", 0f, 0f);

		// Seat labels: 1 below, then right, top and left (gömmeli: right and left, both up).
		float[,] seatAt = gom ? new float[,] { { 0f, -3.6f }, { 2f, 4.6f }, { -2f, 4.6f } }
			: team ? new float[,] { { 0f, -1.7f }, { 2.2f, 1.2f }, { 0f, 2.6f }, { -2.2f, 1.2f } }
			: new float[,] { { 0f, -3.6f }, { 2.2f, 2.4f }, { 0f, 4.6f }, { -2.2f, 2.4f } };
		string[] labelNames = { "You", "Ruvo", "Telo", "Zeko" };
		GameObject[] handText = new GameObject[seats];
		GameObject[] bids = new GameObject[seats];
		for (int i = 0; i < seats; i++)
		{
			GameObject label = Make(labelNames[i], seatAt[i, 0], seatAt[i, 1], 0f, hud, 0f, 0f, "");
			label.AddComponent<Names>();
			if (team && i == 2) label.AddComponent<rotasyonCheck>();
			handText[i] = Make("el" + (i + 1), seatAt[i, 0], seatAt[i, 1] - 0.4f, 0f, hud, 0f, 0f, "");
			bids[i] = Make("bid" + (i + 1), seatAt[i, 0], seatAt[i, 1] - 0.8f, 0f, hud, 0f, 0f, "");
		}

		GameObject game = Make("Game", 0f, 0f);
		if (gom) Wire<GameGom>(game, new { handText, cardFX = new AudioClip() });
		else Wire<Game>(game, new { handText, cardFX = new AudioClip() });

		for (int suit = 1; suit <= 4; suit++)
			for (int rank = 2; rank <= 14; rank++)
			{
				// Card names run from 102 to 414 (suit 3, rank 12 gives "312"), and
				// TableController parses a hit collider's name back into that integer. At y 6 the
				// cards sit above the default half-height of 5, so they stay off screen until
				// moved.
				GameObject card = Make("" + (suit * 100 + rank), 0f, 6f, 0f, null, 0.4f, 0.6f);
				var fields = new { tableController = table, cardFX = new AudioClip() };
				if (gom) Wire<CardGom>(card, fields);
				else if (team) Wire<CardTeam>(card, fields);
				else Wire<Card>(card, fields);
			}
		Wire<TableController>(table, new { players = seats, handText });

		GameObject pause = Hidden(Make("pause", 2.3f, 4.6f, -2f, null, 0.7f, 0.7f));
		// At z -5 this full-screen box is nearer than the table, the cards and the bid and trump
		// boards, so when shown it takes every tap except those on its own buttons at local z -1.
		GameObject pauseMenu = Hidden(Make("pauseMenu", 0f, 0f, -5f, null, 5.7f, 10.2f));
		GameObject cont = Make("cont", 0f, -1.5f, -1f, pauseMenu, 1.6f, 0.7f);
		GameObject quit = Make("quit", 0f, -2.5f, -1f, pauseMenu, 1.6f, 0.7f);
		GameObject pauseScores = Hidden(Make("pauseScores", 0f, 0f, -6f));
		string[] pauseNames = { "You1", "Ruvo1", "Telon1", "Zeko1", "Game1" };
		for (int i = 0; i < 5; i++)
		{
			// Gömmeli has no fourth seat, so its "Zeko1" line is skipped.
			if (gom && i == 3) continue;
			GameObject text = Make(pauseNames[i], 0f, 3f - 0.6f * i, 0f, pauseScores, 0f, 0f, "");
			if (team) text.AddComponent<NamesTeam>();
			else text.AddComponent<PauseGUI>();
		}

		GameObject board = Hidden(Make("scoreBoard", 0f, 0f, -4f));
		GameObject[] scoreTexts = new GameObject[seats];
		for (int i = 0; i < seats; i++)
			scoreTexts[i] = Make("score" + (i + 1), 0f, 3f - 0.6f * i, 0f, board, 0f, 0f, "");
		GameObject tur = Make("tur", 0f, 0.4f, 0f, board, 0f, 0f, "");
		GameObject winText = Make("winText", 0f, -0.5f, 0f, board, 0f, 0f, "");
		GameObject continueButton = Make("continue", -1.2f, -2.5f, -1f, board, 1.6f, 0.7f);
		GameObject returnButton = Make("returnToMenu", 1.2f, -2.5f, -1f, board, 1.6f, 0.7f);
		// A second, hidden "returnToMenu" at another spot; only active objects are found by name,
		// so the two do not clash while this one is hidden.
		GameObject returnButton2 = Hidden(Make("returnToMenu", 0f, -3.5f, -1f, board, 1.6f, 0.7f));

		// The 16 by 16 trigger spans x and y from -8 to 8. Engine.CheckTriggers calls
		// OnTriggerExit on its script when a non-trigger collider's position moves outside that
		// box, such as a card pushed to y 9.
		GameObject boundary = Make("Boundary", 0f, 0f, 0f, null, 16f, 16f);
		boundary.GetComponent<Collider>().isTrigger = true;
		// One set of fields serves all four boundary scripts, so each of them must declare every
		// one of these names.
		var ends = new { table, board, guiHand = hud, scoreTexts, game = tur, cont = continueButton, direkQuit = returnButton, kaydetQuit = returnButton2, winText, pauseButton = pause };
		var buttons = new { pauseButton = pause, pauseMenu, quitButton = quit, contButton = cont, pauseMenuScore = pauseScores, guiHand = hud, returnButton, returnButton2, continueButton };
		if (mode == 1) Wire<Boundary>(boundary, ends);
		else if (mode == 2) Wire<BoundaryAuction>(boundary, ends);
		else if (team) Wire<BoundaryTeam>(boundary, ends);
		else Wire<BoundaryGom>(boundary, ends);
		if (team)
		{
			Wire<GoogleMobileAdsTeamGame>(Make("ads", 0f, 0f), buttons);
			Make("Back", 0f, 0f).AddComponent<Back>();
		}
		else Wire<GoogleMobileAdsDemoScript>(Make("ads", 0f, 0f), buttons);

		GameObject arrow = Make("arrow", -1.2f, seatAt[0, 1], 0f, hud);
		arrow.AddComponent<Renderer>();
		if (gom) Wire<arrowGom>(arrow, new { rotationSpeed = 90f });
		else Wire<arrow>(arrow, new { rotationSpeed = 90f });
		if (team)
		{
			GameObject arrow3 = Make("arrow3", -1.2f, seatAt[2, 1], 0f, hud);
			arrow3.AddComponent<Renderer>();
			Wire<arrow>(arrow3, new { rotationSpeed = 90f });
			Wire<hidePositioning>(Make("position1", 0f, -5.1f, -1.5f, null, 6f, 1.6f), new { speed = 5f });
			Wire<hidePositioning>(Make("position3", 0f, 5f, -1.5f, null, 6f, 1.6f), new { speed = 5f });
		}
		if (!gom) Make("koz", 2.2f, -4.6f, 0f, hud).AddComponent<KozBehaviour>();

		// The trump board, opened when a human wins the auction (gömmeli: then the exchange button).
		GameObject kozcu = null;
		if (mode != 1)
		{
			// Tagged "board" and inactive; it is built only for the games with an auction.
			kozcu = Hidden(Make("kozBlank", 0f, 0f, -2f, null, 5f, 3f));
			kozcu.tag = "board";
			GameObject[] kozlar = new GameObject[4];
			for (int i = 0; i < 4; i++)
				kozlar[i] = Make("" + (i + 1) * 10, -1.65f + 1.1f * i, 0f, -1f, kozcu, 0.9f, 0.9f);
			if (gom)
			{
				GameObject gomButton = Hidden(Make("gom", 0f, 0.6f, -2f, null, 1.6f, 0.8f));
				gomButton.tag = "board";
				gomButton.AddComponent<Renderer>();
				gomButton.AddComponent<AlphaGomButonu>();
				Wire<gomTouch>(gomButton, new { speed = 5f });
				Wire<kozScriptGom>(kozcu, new { kozlar, gom = gomButton, speed = 5f });
			}
			else Wire<KozScript>(kozcu, new { kozlar, speed = 5f });
		}

		// The bid board: "0" passes, the others bid their number.
		int[] numbers = mode == 1 ? new[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13 }
			: mode == 2 ? new[] { 0, 5, 6, 7, 8, 9, 10, 11, 12, 13 }
			: team ? new[] { 0, 8, 9, 10, 11, 12, 13 }
			: new[] { 0, 8, 9, 10, 11, 12, 13, 14, 15, 16 };
		// Unlike the trump board, the bid board starts active, with all its numbers as children.
		GameObject blank = Make("blank", 0f, 0f, -2f, null, 5f, 4.6f);
		blank.tag = "board";
		GameObject[] numberPool = new GameObject[numbers.Length];
		for (int i = 0; i < numbers.Length; i++)
		{
			// Four per row, one unit apart downwards: in ihaleli, index 9 (the bid 13) lands at
			// column 1, row 2, so x -0.55, y -0.5.
			numberPool[i] = Make("" + numbers[i], -1.65f + 1.1f * (i % 4), 1.5f - 1f * (i / 4), -1f, blank, 0.9f, 0.8f);
			// ihalesiz numbers get no renderer or fade script.
			if (mode == 1) continue;
			numberPool[i].AddComponent<Renderer>();
			if (mode == 2) numberPool[i].AddComponent<AlphaElAlma>();
			else if (team) numberPool[i].AddComponent<AlphaElAlmaTeam>();
			else numberPool[i].AddComponent<AlphaElAlmaGom>();
		}
		// In ihalesiz the board is wired to the pause button; the auction games instead get the
		// trump board, and the seat bid texts as scoreTexts.
		if (mode == 1) Wire<ElTablosu>(blank, new { speed = 5f, numberPool, pauseButton = pause });
		else if (mode == 2) Wire<ElTablosuAuction>(blank, new { speed = 5f, kozcu, scoreTexts = bids, numberPool });
		else if (team)
		{
			Wire<ElTablosuTeam>(blank, new { speed = 5f, kozcu, scoreTexts = bids, numberPool });
			Wire<flipElTablosu>(blank, new { rotationSpeed = 5f });
		}
		else Wire<ElTablosuGom>(blank, new { speed = 5f, kozcu, scoreTexts = bids, numberPool });
	}
}
