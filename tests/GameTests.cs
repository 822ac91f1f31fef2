/*
 * Plays the game end to end through Player.Start and Player.Command, just as a console user would,
 * and checks the printed screens. The checks also read the scripts' static "now" instances and the
 * Path waypoint objects. Every Run starts again at the menu, and Engine.Begin rebuilds the scene
 * from scratch, so a test can call Play more than once.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests {
	// Starts the game at the menu, runs the start's commands and returns the last screen.
	static string Run(params string[] commands) {
		string screen = Player.Start();
		foreach (string command in commands) {
			screen = Player.Command(command);
		}
		return screen;
	}

	// Into the room, past the opening popup, until the old man's first balloon has closed.
	static void Play() {
		// The 5.5 s wait is 165 frames, enough for the first balloon to close.
		Run("type play", "enter", "click ok", "wait 5.5");
	}

	// Gives the old man an order through the command box, then lets time pass.
	static string Order(string text, float seconds = 0f) {
		// The click opens the command box, the whole phrase is typed in one frame, and enter
		// submits it; with no wait, the screen right after enter is returned.
		Player.Command("click cmd");
		Player.Command("type " + text);
		string screen = Player.Command("enter");
		return seconds > 0f ? Player.Command("wait " + seconds) : screen;
	}

	static Vector3 Hero { get { return HeroLogic.now.transform.position; } }

	/// <summary>
	/// Waypoints adds the spot itself last, so the final waypoint is the destination.
	/// </summary>
	static Vector3 End(GameObject[] path) {
		return path[path.Length - 1].transform.position;
	}

	[Fact]
	public void MenuStartsOnAStartWordOnly() {
		string unknown = Run("type foo", "enter");
		Assert.StartsWith("== Menu ==", unknown);
		Assert.Contains("text \"foo\"", unknown);
		Assert.Contains("text \"a\"", Run("type ab", "backspace"));
		// Backspace on an empty box must leave it empty and log no exception.
		string empty = Run("backspace");
		Assert.Contains("text \"\"", empty);
		Assert.DoesNotContain("log:", empty);
		Assert.StartsWith("== Main ==", Run("type mulai", "enter"));
	}

	[Fact]
	public void InstructionsShowTheGuidanceAndOkHidesIt() {
		Assert.Contains("guidence sprite", Run("click Instructions"));
		Assert.DoesNotContain("guidence", Player.Command("click OK"));
	}

	[Fact]
	public void CreditOpensAndBackReturnsToTheMenu() {
		Assert.StartsWith("== Credit ==", Run("click credit"));
		Assert.StartsWith("== Menu ==", Player.Command("click Back"));
	}

	[Fact]
	public void QuitGamesQuits() {
		Assert.EndsWith("the game has quit", Run("click QuitGames"));
	}

	[Fact]
	public void OpeningPopupStartsPlayAndTheOldManSaysAQuestLine() {
		HashSet<string> quest = new HashSet<string>();
		for (int i = 0; i < 200; i++) {
			// Drawing 200 times should find all four quest lines, though this is a matter of
			// chance and not a certainty.
			quest.Add(new CheckInput().RandomQuestShut());
		}
		Assert.Equal(4, quest.Count);
		Assert.DoesNotContain(string.Empty, quest);

		Assert.Contains("popUp1 sprite", Run("type play", "enter"));
		// The command box stays closed while the opening popup is showing.
		Assert.DoesNotContain("input_in", Player.Command("click cmd"));
		string opened = Player.Command("click ok");
		Assert.DoesNotContain("popUp1", opened);
		Assert.Contains("balloon sprite state dialogBallon_in", opened);
		Assert.Contains(MainGame.now.ballonText.text, quest);
		Player.Command("wait 6");
		string clicked = Player.Command("click player");
		Assert.Contains("balloon sprite state dialogBallon_in", clicked);
		Assert.Contains("log: ya", clicked);
		Assert.Contains(MainGame.now.ballonText.text, quest);
	}

	[Fact]
	public void CommandBoxTakesAnOrderAndTheBalloonClosesFiveSecondsLater() {
		Play();
		Assert.Contains("commandBox sprite state input_in", Player.Command("click cmd"));
		Player.Command("type your name");
		string replied = Player.Command("enter");
		Assert.Contains("commandBox sprite state input_out", replied);
		Assert.Contains("balloonText \"old man!\"", replied);
		Assert.Contains("balloon sprite state dialogBallon_in", replied);
		// 4.8 s is 144 frames and 0.3 s adds 9 more, so the balloon is still open at about 4.8 s
		// and closed by about 5.1 s.
		Assert.Contains("dialogBallon_in", Player.Command("wait 4.8"));
		Assert.Contains("dialogBallon_out", Player.Command("wait 0.3"));
		Assert.Contains("text \"\"", Player.Command("click cmd"));
	}

	[Theory]
	[InlineData("walk to the drawer", "arrayPath_laci")]
	[InlineData("walk to the logs", "arrayPath_kayu")]
	[InlineData("walk to the wooden", "arrayPath_kayu")]
	[InlineData("walk to the fireplace", "arrayPath_perapian")]
	[InlineData("walk to the stick", "arrayPath_ranting")]
	[InlineData("look at the branch", "arrayPath_pohon")]
	[InlineData("walk to the wooden box", "arrayPath_boxkayu")]
	[InlineData("walk to the tree", "arrayPath_pohon")]
	[InlineData("walk to the pile of leaves", "arrayPath_kumpulanDaun")]
	[InlineData("walk to the garbage", "arrayPath_sampah")]
	[InlineData("walk to the grass", "arrayPath_rumput")]
	[InlineData("walk to the rock", "arrayPath_batu")]
	[InlineData("walk to the window", "arrayPath_jendela")]
	[InlineData("walk to the table", "arrayPath_meja")]
	[InlineData("walk to the coat rack", "gantunganBaju")]
	[InlineData("walk to the flower vase", "vasBunga")]
	public void EachWalkPhraseTakesHimToItsSpot(string order, string pathName) {
		Play();
		Order(order, 7f);
		// The path is read by field name through reflection, so each InlineData name must match a
		// public field of Path.
		Assert.Equal(End((GameObject[])typeof(Path).GetField(pathName).GetValue(Path.now)), Hero);
	}

	[Fact]
	public void HeFacesTheWayHeGoesAndBackBringsHimHome() {
		Play();
		// Sent home while already seated, he stays put.
		string seated = Order("back to the chair", 1f);
		Assert.DoesNotContain("log:", seated);
		Assert.Contains("player sprite state Char_idle", seated);
		GameObject[] drawer = Path.now.arrayPath_laci;
		Assert.Contains("facing right", Order("walk to the drawer", 7f));
		Assert.Equal(End(drawer), Hero);
		// Going back ends at the first waypoint of the path, beside the chair at (-2, -2.5).
		Assert.Contains("facing left", Order("back", 7f));
		Assert.Equal(drawer[0].transform.position, Hero);
		Order("walk to the drawer", 7f);
		Order("back to the chair", 7f);
		Assert.Equal(drawer[0].transform.position, Hero);
	}

	[Fact]
	public void TheWholeGameLightsTheFireAndEndsAtTheMenu() {
		Play();
		Order("walk to the drawer", 7f);
		Assert.Contains("itemKorek sprite", Order("open the drawer", 7f));
		Order("walk to the logs", 7f);
		Assert.Contains("itemKayu sprite", Order("take the logs", 7f));
		Order("walk to the fireplace", 7f);
		string put = Order("put the logs");
		Assert.Contains("kayuDiTungku sprite", put);
		Assert.DoesNotContain("itemKayu", put);
		string lit = Order("light the fire");
		Assert.Contains("balloonText \"done!\"", lit);
		Assert.Contains("apiDiTungku sprite", lit);
		Assert.DoesNotContain("itemKorek", lit);
		string seated = Player.Command("wait 4");
		Assert.Contains("meSit sprite", seated);
		Assert.DoesNotContain("player sprite", seated);
		Assert.DoesNotContain("popUpFinish", seated);
		Assert.Contains("popUpFinish sprite", Player.Command("wait 1.5"));
		Assert.DoesNotContain("input_in", Player.Command("click cmd"));
		Assert.StartsWith("== Menu ==", Player.Command("click OK"));
	}

	[Fact]
	public void TheFireplaceRefusesWhatIsMissing() {
		Play();
		Order("walk to the fireplace", 7f);
		Assert.Contains(@"""i dont have \n any lighter!""", Order("light the fire"));
		string noLogs = Order("put the logs");
		Assert.Contains(@"""i dont have \n any logs!""", noLogs);
		Assert.DoesNotContain("kayuDiTungku", noLogs);
		Order("back", 7f);
		Order("walk to the drawer", 7f);
		Order("open the drawer", 7f);
		Order("walk to the fireplace", 7f);
		string unlit = Order("light the fire");
		Assert.Contains(@"""I need logs \n and a matchbox to \n light the fireplace""", unlit);
		Assert.DoesNotContain("apiDiTungku", unlit);
		Assert.Contains("itemKorek sprite", unlit);
	}

	[Fact]
	public void SmallTalkGetsItsRepliesAndSuicideEndsAtTheMenu() {
		Play();
		Assert.Contains("balloonText \"old man!\"", Order("your name"));
		Assert.Contains(@"""As old as my tongue, a \n little older than my teeth""", Order("how old are you"));
		// Matching is exact: a capital makes a walk order unknown, and he stays put.
		string unknown = Order("Walk to the drawer", 1f);
		Assert.Contains(@"""The hell you're \n talking about?""", unknown);
		Assert.Contains("player sprite state Char_idle", unknown);
		Order("your name");
		Assert.Contains(@"""The hell you're \n talking about?""", Order(string.Empty));
		string bah = Order("suicide");
		Assert.Contains("balloonText \"Bah.\"", bah);
		Assert.Contains("player sprite state die", bah);
		Assert.StartsWith("== Menu ==", Player.Command("wait 2.5"));
	}

	[Fact]
	public void DraggingPansTheRoomAgainstThePointerWithinTheMap() {
		// Dragging before the popup is closed does not pan. The 16 by 10 map seen through an 8 by
		// 6 view limits the camera to x from -4 to 4 and y from -2 to 2, and the room moves
		// against the pointer: rightward drags send the camera to negative x.
		Assert.Contains("cam at (0.00, 0.00, -10.00)", Run("type play", "enter", "drag 200 0"));
		Player.Command("click ok");
		Assert.Contains("cam at (-1.40, 0.00, -10.00)", Player.Command("drag 200 0"));
		Assert.Contains("cam at (-4.00, 0.00, -10.00)", Player.Command("drag 2000 0"));
		Assert.Contains("cam at (4.00, 0.00, -10.00)", Player.Command("drag -3000 0"));
		Assert.Contains("cam at (4.00, -2.00, -10.00)", Player.Command("drag 0 1000"));
		Assert.Contains("cam at (4.00, 2.00, -10.00)", Player.Command("drag 0 -1000"));
	}

	[Fact]
	public void TextsCarryTheSortingThatTextSortingSets() {
		string screen = Run("type play", "enter");
		Assert.Contains("balloonText \"\" layer Balloon order 5", screen);
		Assert.Contains("text \"\" layer Interface order 3", screen);
	}

	[Fact]
	public void AnUnknownCommandGetsTheUsageAndChangesNothing() {
		Run("type ab");
		Assert.StartsWith("usage:", Player.Command("jump"));
		Assert.StartsWith("usage:", Player.Command("wait soon"));
		// "wait 0" runs no frames, so the typed text is still shown.
		Assert.Contains("text \"ab\"", Player.Command("wait 0"));
	}

	[Fact]
	public void AnOrderGivenAwayFromTheChairIsUnderstoodWhereHeArrives() {
		Play();
		Order("walk to the drawer", 7f);
		// A longer wait, since this walk starts from the drawer rather than from the chair.
		Order("walk to the logs", 10f);
		Assert.Equal(End(Path.now.arrayPath_kayu), Hero);
		Assert.Contains("itemKayu sprite", Order("take the logs"));
		// An order on the walk home starts its own path and drops the one queued before it.
		Play();
		Order("walk to the drawer", 7f);
		Order("walk to the logs", 1f);
		Order("walk to the table", 7f);
		Assert.Equal(End(Path.now.arrayPath_meja), Hero);
	}

	[Fact]
	public void TheCoatRackIsReachedFromAwayFromTheChair() {
		Play();
		Order("walk to the drawer", 7f);
		Order("walk to the coat rack", 10f);
		Assert.Equal(End(Path.now.gantunganBaju), Hero);
	}
}
