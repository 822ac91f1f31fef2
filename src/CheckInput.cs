/*
 * Turns one typed command into a reply line and a move for a small room puzzle. CheckItemSelect
 * first switches on the hero's current spot and then on the exact command text. Most commands take
 * a random quip from RandomShut and send the hero elsewhere through HeroLogic.now.Go. A few
 * commands read or change the inventory flags on MainGame.now (haveKayu, haveKorek,
 * kayuInPerapian, finish). Both singletons are reached through their static now members, so both
 * must be set before any command is checked. Input that matches no case, or a spot with no case,
 * yields string.Empty and no move.
 */
using UnityEngine;

/// <summary>
/// Declares no fields, so one instance can serve every call. All the state it reads or changes
/// lives on MainGame.now and HeroLogic.now, which makes the result of a call depend on what earlier
/// calls did to those objects.
/// </summary>
public class CheckInput {

	public string CheckItemSelect(string inputString, string status)
	{

		// This stays empty whenever no branch assigns it, so callers get string.Empty for
		// unmatched input. The fireplace's "what is it" branch also sets it empty explicitly, but
		// that branch still moves the hero.
		string resultToChangeText = string.Empty;

		// There are sixteen spot cases, and each holds its own copy of the navigation commands. A
		// new destination has to be added to every spot case, or it will only be reachable from
		// some spots.
		switch (status){

		// The chair has no plain "back" command and no item action, so only navigation applies.
		// "back to the chair" goes to "base", not to "chair".
		case "chair" :

			switch(inputString){
			// Each navigation branch rolls a quip first and then calls Go. The Go targets match
			// the outer case labels, except "base": this switch has no "base" case, so a status of
			// "base" gets string.Empty and no move for every input.
			case "back to the chair":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("base");
				break;
			case "walk to the drawer":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("laci");
				break;
			// "walk to the logs" and "walk to the wooden" are two phrasings that both lead to the
			// "kayu" spot.
			case "walk to the logs":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("kayu");
				break;
			// This is the second phrasing for the logs spot and also goes to "kayu". Because
			// matching is exact, it does not overlap with "walk to the wooden box" below, which
			// goes to "boxkayu".
			case "walk to the wooden":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("kayu");
				break;
			case "walk to the fireplace":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("perapian");
				break;
			case "walk to the stick":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("ranting");
				break;
			// "look at the branch" reaches "pohon", the same spot as "walk to the tree". The
			// player can use either wording for the tree.
			case "look at the branch":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("pohon");
				break;
			// This full string is needed to reach "boxkayu". Typing just "walk to the wooden"
			// lands on "kayu" instead.
			case "walk to the wooden box":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("boxkayu");
				break;
			case "walk to the tree":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("pohon");
				break;
			// The target names passed to Go are camelCase ("kumpulanDaun", "gantunganBaju",
			// "pasBunga"). They must match the outer case labels exactly, or the next command from
			// that spot finds no case and returns empty.
			case "walk to the pile of leaves":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("kumpulanDaun");
				break;
			case "walk to the garbage":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("sampah");
				break;
			case "walk to the grass":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("rumput");
				break;
			case "walk to the rock":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("batu");
				break;
			// "walk to the window" through "walk to the flower vase" complete the shared
			// navigation list. Every spot case below repeats the same commands with the same Go
			// targets.
			case "walk to the window":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("jendela");
				break;
			case "walk to the table":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("meja");
				break;
			case "walk to the coat rack":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("gantunganBaju");
				break;
			case "walk to the flower vase":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("pasBunga");
				break;
			// Any other input at the chair falls here: the reply stays empty and Go is not called,
			// so the hero stays where it was.
			default: break;
			}

			break;
		// At the drawer, one item action sits ahead of the shared navigation commands.
		case "laci":

			switch(inputString){
			// This is the drawer's own action. It returns a fixed message instead of a quip,
			// grants the lighter through GetKorek, and sends the hero back to "base". Nothing here
			// checks whether the lighter is already held, so repeating the command calls GetKorek
			// again.
			case "open the drawer":
				resultToChangeText = "hore you get lighter";
				MainGame.now.GetKorek();
				HeroLogic.now.Go("base");
				break;
			// From every spot except the chair, plain "back" and "back to the chair" both return
			// to "base".
			case "back":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("base");
				break;
			case "back to the chair":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("base");
				break;
			// A navigation command that names the current spot still rolls a fresh quip and calls
			// Go with that same spot. Typing "walk to the drawer" at the drawer re-sends the hero
			// there.
			case "walk to the drawer":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("laci");
				break;
			case "walk to the logs":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("kayu");
				break;
			case "walk to the wooden":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("kayu");
				break;
			case "walk to the fireplace":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("perapian");
				break;
			case "walk to the stick":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("ranting");
				break;
			case "look at the branch":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("pohon");
				break;
			case "walk to the wooden box":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("boxkayu");
				break;
			case "walk to the tree":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("pohon");
				break;
			case "walk to the pile of leaves":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("kumpulanDaun");
				break;
			case "walk to the garbage":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("sampah");
				break;
			case "walk to the grass":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("rumput");
				break;
			case "walk to the rock":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("batu");
				break;
			case "walk to the window":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("jendela");
				break;
			case "walk to the table":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("meja");
				break;
			case "walk to the coat rack":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("gantunganBaju");
				break;
			case "walk to the flower vase":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("pasBunga");
				break;
			// Unmatched input at the drawer leaves the reply empty and skips Go.
			default: break;
			}

			break;
		// At the logs, one item action sits before the shared navigation commands.
		case "kayu":

			switch(inputString){
			// Grants the logs through GetKayu and returns to "base". The fireplace's "put the
			// logs" reads MainGame.now.haveKayu, so whatever GetKayu sets there decides whether
			// that later command succeeds.
			case "take the logs":
				resultToChangeText = "I got the logs";
				MainGame.now.GetKayu();
				HeroLogic.now.Go("base");
				break;
			case "back":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("base");
				break;
			case "back to the chair":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("base");
				break;
			case "walk to the drawer":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("laci");
				break;
			case "walk to the logs":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("kayu");
				break;
			case "walk to the wooden":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("kayu");
				break;
			case "walk to the fireplace":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("perapian");
				break;
			case "walk to the stick":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("ranting");
				break;
			case "look at the branch":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("pohon");
				break;
			case "walk to the wooden box":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("boxkayu");
				break;
			case "walk to the tree":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("pohon");
				break;
			case "walk to the pile of leaves":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("kumpulanDaun");
				break;
			case "walk to the garbage":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("sampah");
				break;
			case "walk to the grass":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("rumput");
				break;
			case "walk to the rock":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("batu");
				break;
			case "walk to the window":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("jendela");
				break;
			case "walk to the table":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("meja");
				break;
			case "walk to the coat rack":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("gantunganBaju");
				break;
			case "walk to the flower vase":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("pasBunga");
				break;
			default: break;
			}

			break;
		// Only the fireplace spot can set finish. Its three item commands come first, and two of
		// them never call Go, so after "put the logs" or "light the fire" the hero stays where it
		// is.
		case "perapian" :
			
			switch(inputString){
			// Returns an empty reply, like unmatched input does. Unlike unmatched input, it still
			// sends the hero to "base".
			case "what is it":
				resultToChangeText = string.Empty;
				HeroLogic.now.Go("base");
				break;
			// Succeeds only while haveKayu is true, and LoseKayu then takes the logs away. This
			// branch does not assign kayuInPerapian, which "light the fire" checks, so that flag's
			// value comes from MainGame.
			case "put the logs":
				if(MainGame.now.haveKayu)
				{
					resultToChangeText = "done!";
					MainGame.now.LoseKayu();
				}
				else
				{
					// The \n splits the reply across two lines. All the fixed replies and quips in
					// this file use the same pattern.
					resultToChangeText = "i dont have \n any logs!";
				}
				break;
			// Needs both the lighter and logs already in the fireplace. If haveKorek and
			// kayuInPerapian are both true, the puzzle finishes. If haveKorek is false, the
			// lighter message is shown whatever the logs state. If haveKorek is true and
			// kayuInPerapian is false, the logs message is shown.
			case "light the fire":
				if(MainGame.now.haveKorek&&MainGame.now.kayuInPerapian)
				{
					resultToChangeText = "done!";
					// On success the lighter is consumed first, then FinishStep1 runs, and finish
					// is set last. Code that reads finish therefore sees true only after
					// FinishStep1 has returned.
					MainGame.now.LoseKorek();
					MainGame.now.FinishStep1();
					MainGame.now.finish=true;
				}
				else if(!MainGame.now.haveKorek)
				{
					// The lighter is checked before the logs, so a player missing both items is
					// told only about the lighter.
					resultToChangeText = "i dont have \n any lighter!";
				}
				else if(!MainGame.now.kayuInPerapian)
				{
					// This branch is reached only when the lighter is held, and since the combined
					// test failed, kayuInPerapian must be false. As long as the flags do not
					// change between reads, this test always passes here, so "light the fire"
					// never returns an empty reply.
					resultToChangeText = "I need logs \n and a matchbox to \n light the fireplace";
				}
				break;
			// Navigation away from the fireplace works the same as from the other spots.
			case "back":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("base");
				break;
			case "back to the chair":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("base");
				break;
			case "walk to the drawer":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("laci");
				break;
			case "walk to the logs":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("kayu");
				break;
			case "walk to the wooden":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("kayu");
				break;
			case "walk to the fireplace":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("perapian");
				break;
			case "walk to the stick":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("ranting");
				break;
			case "look at the branch":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("pohon");
				break;
			case "walk to the wooden box":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("boxkayu");
				break;
			case "walk to the tree":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("pohon");
				break;
			case "walk to the pile of leaves":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("kumpulanDaun");
				break;
			case "walk to the garbage":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("sampah");
				break;
			case "walk to the grass":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("rumput");
				break;
			case "walk to the rock":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("batu");
				break;
			case "walk to the window":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("jendela");
				break;
			case "walk to the table":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("meja");
				break;
			case "walk to the coat rack":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("gantunganBaju");
				break;
			case "walk to the flower vase":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("pasBunga");
				break;
			// Unmatched input at the fireplace leaves the reply empty, no flag changes, and Go is
			// not called.
			default: break;
			}

			break;
		// No command in this method sends the hero to "tongkat". This case runs only when a caller
		// passes that status.
		case "tongkat":

			switch(inputString){
			// This spot also matches "open the drawer", with a different fixed reply from the
			// drawer spot. It calls GetKorek and goes to "base". The same branch is repeated in
			// each spot case from here to the end of the switch.
			case "open the drawer":
				resultToChangeText = "hore you get korek";
				MainGame.now.GetKorek();
				HeroLogic.now.Go("base");
				break;
			// From here on, each spot case has the same command list: the drawer-style command,
			// both back commands, and the shared navigation commands.
			case "back":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("base");
				break;
			case "back to the chair":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("base");
				break;
			case "walk to the drawer":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("laci");
				break;
			case "walk to the logs":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("kayu");
				break;
			case "walk to the wooden":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("kayu");
				break;
			case "walk to the fireplace":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("perapian");
				break;
			case "walk to the stick":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("ranting");
				break;
			case "look at the branch":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("pohon");
				break;
			case "walk to the wooden box":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("boxkayu");
				break;
			case "walk to the tree":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("pohon");
				break;
			case "walk to the pile of leaves":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("kumpulanDaun");
				break;
			case "walk to the garbage":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("sampah");
				break;
			case "walk to the grass":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("rumput");
				break;
			case "walk to the rock":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("batu");
				break;
			case "walk to the window":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("jendela");
				break;
			case "walk to the table":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("meja");
				break;
			case "walk to the coat rack":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("gantunganBaju");
				break;
			case "walk to the flower vase":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("pasBunga");
				break;
			// Unmatched input here behaves as at every other spot: an empty reply and no move.
			default: break;
			}

			break;
		// Reached by "walk to the stick". Its commands are the same list as at "tongkat".
		case "ranting":

			switch(inputString){
			case "open the drawer":
				resultToChangeText = "hore you get korek";
				MainGame.now.GetKorek();
				HeroLogic.now.Go("base");
				break;
			case "back":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("base");
				break;
			case "back to the chair":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("base");
				break;
			case "walk to the drawer":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("laci");
				break;
			case "walk to the logs":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("kayu");
				break;
			case "walk to the wooden":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("kayu");
				break;
			case "walk to the fireplace":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("perapian");
				break;
			case "walk to the stick":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("ranting");
				break;
			case "look at the branch":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("pohon");
				break;
			case "walk to the wooden box":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("boxkayu");
				break;
			case "walk to the tree":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("pohon");
				break;
			case "walk to the pile of leaves":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("kumpulanDaun");
				break;
			case "walk to the garbage":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("sampah");
				break;
			case "walk to the grass":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("rumput");
				break;
			case "walk to the rock":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("batu");
				break;
			case "walk to the window":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("jendela");
				break;
			case "walk to the table":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("meja");
				break;
			case "walk to the coat rack":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("gantunganBaju");
				break;
			case "walk to the flower vase":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("pasBunga");
				break;
			default: break;
			}

			break;
		// Reached by both "look at the branch" and "walk to the tree". Either wording lands on
		// this case next time.
		case "pohon":

			switch(inputString){
			case "open the drawer":
				resultToChangeText = "hore you get korek";
				MainGame.now.GetKorek();
				HeroLogic.now.Go("base");
				break;
			case "back":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("base");
				break;
			case "back to the chair":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("base");
				break;
			case "walk to the drawer":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("laci");
				break;
			case "walk to the logs":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("kayu");
				break;
			case "walk to the wooden":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("kayu");
				break;
			case "walk to the fireplace":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("perapian");
				break;
			case "walk to the stick":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("ranting");
				break;
			case "look at the branch":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("pohon");
				break;
			case "walk to the wooden box":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("boxkayu");
				break;
			case "walk to the tree":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("pohon");
				break;
			case "walk to the pile of leaves":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("kumpulanDaun");
				break;
			case "walk to the garbage":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("sampah");
				break;
			case "walk to the grass":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("rumput");
				break;
			case "walk to the rock":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("batu");
				break;
			case "walk to the window":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("jendela");
				break;
			case "walk to the table":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("meja");
				break;
			case "walk to the coat rack":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("gantunganBaju");
				break;
			case "walk to the flower vase":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("pasBunga");
				break;
			default: break;
			}

			break;
		// Reached only by the exact string "walk to the wooden box". The shorter "walk to the
		// wooden" leads to "kayu".
		case "boxkayu":

			switch(inputString){
			case "open the drawer":
				resultToChangeText = "hore you get korek";
				MainGame.now.GetKorek();
				HeroLogic.now.Go("base");
				break;
			case "back":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("base");
				break;
			case "back to the chair":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("base");
				break;
			case "walk to the drawer":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("laci");
				break;
			case "walk to the logs":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("kayu");
				break;
			case "walk to the wooden":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("kayu");
				break;
			case "walk to the fireplace":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("perapian");
				break;
			case "walk to the stick":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("ranting");
				break;
			case "look at the branch":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("pohon");
				break;
			case "walk to the wooden box":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("boxkayu");
				break;
			case "walk to the tree":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("pohon");
				break;
			case "walk to the pile of leaves":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("kumpulanDaun");
				break;
			case "walk to the garbage":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("sampah");
				break;
			case "walk to the grass":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("rumput");
				break;
			case "walk to the rock":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("batu");
				break;
			case "walk to the window":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("jendela");
				break;
			case "walk to the table":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("meja");
				break;
			case "walk to the coat rack":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("gantunganBaju");
				break;
			case "walk to the flower vase":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("pasBunga");
				break;
			default: break;
			}

			break;
		// Reached by "walk to the pile of leaves". The label must stay spelled exactly like the Go
		// target "kumpulanDaun", capital D included.
		case "kumpulanDaun":

			switch(inputString){
			case "open the drawer":
				resultToChangeText = "hore you get korek";
				MainGame.now.GetKorek();
				HeroLogic.now.Go("base");
				break;
			case "back":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("base");
				break;
			case "back to the chair":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("base");
				break;
			case "walk to the drawer":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("laci");
				break;
			case "walk to the logs":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("kayu");
				break;
			case "walk to the wooden":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("kayu");
				break;
			case "walk to the fireplace":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("perapian");
				break;
			case "walk to the stick":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("ranting");
				break;
			case "look at the branch":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("pohon");
				break;
			case "walk to the wooden box":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("boxkayu");
				break;
			case "walk to the tree":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("pohon");
				break;
			case "walk to the pile of leaves":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("kumpulanDaun");
				break;
			case "walk to the garbage":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("sampah");
				break;
			case "walk to the grass":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("rumput");
				break;
			case "walk to the rock":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("batu");
				break;
			case "walk to the window":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("jendela");
				break;
			case "walk to the table":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("meja");
				break;
			case "walk to the coat rack":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("gantunganBaju");
				break;
			case "walk to the flower vase":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("pasBunga");
				break;
			default: break;
			}

			break;
		// Reached by "walk to the garbage". This spot has no action of its own beyond the repeated
		// list.
		case "sampah":

			switch(inputString){
			case "open the drawer":
				resultToChangeText = "hore you get korek";
				MainGame.now.GetKorek();
				HeroLogic.now.Go("base");
				break;
			case "back":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("base");
				break;
			case "back to the chair":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("base");
				break;
			case "walk to the drawer":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("laci");
				break;
			case "walk to the logs":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("kayu");
				break;
			case "walk to the wooden":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("kayu");
				break;
			case "walk to the fireplace":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("perapian");
				break;
			case "walk to the stick":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("ranting");
				break;
			case "look at the branch":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("pohon");
				break;
			case "walk to the wooden box":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("boxkayu");
				break;
			case "walk to the tree":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("pohon");
				break;
			case "walk to the pile of leaves":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("kumpulanDaun");
				break;
			case "walk to the garbage":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("sampah");
				break;
			case "walk to the grass":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("rumput");
				break;
			case "walk to the rock":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("batu");
				break;
			case "walk to the window":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("jendela");
				break;
			case "walk to the table":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("meja");
				break;
			case "walk to the coat rack":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("gantunganBaju");
				break;
			case "walk to the flower vase":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("pasBunga");
				break;
			default: break;
			}

			break;
		// Reached by "walk to the grass". Its branches mirror the other plain spots line for line.
		case "rumput":

			switch(inputString){
			case "open the drawer":
				resultToChangeText = "hore you get korek";
				MainGame.now.GetKorek();
				HeroLogic.now.Go("base");
				break;
			case "back":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("base");
				break;
			case "back to the chair":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("base");
				break;
			case "walk to the drawer":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("laci");
				break;
			case "walk to the logs":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("kayu");
				break;
			case "walk to the wooden":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("kayu");
				break;
			case "walk to the fireplace":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("perapian");
				break;
			case "walk to the stick":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("ranting");
				break;
			case "look at the branch":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("pohon");
				break;
			case "walk to the wooden box":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("boxkayu");
				break;
			case "walk to the tree":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("pohon");
				break;
			case "walk to the pile of leaves":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("kumpulanDaun");
				break;
			case "walk to the garbage":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("sampah");
				break;
			case "walk to the grass":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("rumput");
				break;
			case "walk to the rock":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("batu");
				break;
			case "walk to the window":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("jendela");
				break;
			case "walk to the table":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("meja");
				break;
			case "walk to the coat rack":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("gantunganBaju");
				break;
			case "walk to the flower vase":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("pasBunga");
				break;
			default: break;
			}

			break;
		// Reached by "walk to the rock". Like the other plain spots, any change to the shared
		// commands has to be repeated here.
		case "batu":

			switch(inputString){
			case "open the drawer":
				resultToChangeText = "hore you get korek";
				MainGame.now.GetKorek();
				HeroLogic.now.Go("base");
				break;
			case "back":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("base");
				break;
			case "back to the chair":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("base");
				break;
			case "walk to the drawer":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("laci");
				break;
			case "walk to the logs":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("kayu");
				break;
			case "walk to the wooden":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("kayu");
				break;
			case "walk to the fireplace":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("perapian");
				break;
			case "walk to the stick":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("ranting");
				break;
			case "look at the branch":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("pohon");
				break;
			case "walk to the wooden box":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("boxkayu");
				break;
			case "walk to the tree":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("pohon");
				break;
			case "walk to the pile of leaves":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("kumpulanDaun");
				break;
			case "walk to the garbage":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("sampah");
				break;
			case "walk to the grass":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("rumput");
				break;
			case "walk to the rock":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("batu");
				break;
			case "walk to the window":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("jendela");
				break;
			case "walk to the table":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("meja");
				break;
			case "walk to the coat rack":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("gantunganBaju");
				break;
			case "walk to the flower vase":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("pasBunga");
				break;
			default: break;
			}

			break;
		// Reached by "walk to the window". "back" from here returns to "base" with a quip.
		case "jendela":

			switch(inputString){
			case "open the drawer":
				resultToChangeText = "hore you get korek";
				MainGame.now.GetKorek();
				HeroLogic.now.Go("base");
				break;
			case "back":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("base");
				break;
			case "back to the chair":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("base");
				break;
			case "walk to the drawer":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("laci");
				break;
			case "walk to the logs":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("kayu");
				break;
			case "walk to the wooden":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("kayu");
				break;
			case "walk to the fireplace":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("perapian");
				break;
			case "walk to the stick":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("ranting");
				break;
			case "look at the branch":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("pohon");
				break;
			case "walk to the wooden box":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("boxkayu");
				break;
			case "walk to the tree":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("pohon");
				break;
			case "walk to the pile of leaves":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("kumpulanDaun");
				break;
			case "walk to the garbage":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("sampah");
				break;
			case "walk to the grass":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("rumput");
				break;
			case "walk to the rock":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("batu");
				break;
			case "walk to the window":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("jendela");
				break;
			case "walk to the table":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("meja");
				break;
			case "walk to the coat rack":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("gantunganBaju");
				break;
			case "walk to the flower vase":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("pasBunga");
				break;
			default: break;
			}

			break;
		// Reached by "walk to the table". It uses the same repeated list as the spots above.
		case "meja":

			switch(inputString){
			case "open the drawer":
				resultToChangeText = "hore you get korek";
				MainGame.now.GetKorek();
				HeroLogic.now.Go("base");
				break;
			case "back":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("base");
				break;
			case "back to the chair":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("base");
				break;
			case "walk to the drawer":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("laci");
				break;
			case "walk to the logs":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("kayu");
				break;
			case "walk to the wooden":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("kayu");
				break;
			case "walk to the fireplace":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("perapian");
				break;
			case "walk to the stick":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("ranting");
				break;
			case "look at the branch":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("pohon");
				break;
			case "walk to the wooden box":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("boxkayu");
				break;
			case "walk to the tree":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("pohon");
				break;
			case "walk to the pile of leaves":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("kumpulanDaun");
				break;
			case "walk to the garbage":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("sampah");
				break;
			case "walk to the grass":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("rumput");
				break;
			case "walk to the rock":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("batu");
				break;
			case "walk to the window":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("jendela");
				break;
			case "walk to the table":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("meja");
				break;
			case "walk to the coat rack":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("gantunganBaju");
				break;
			case "walk to the flower vase":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("pasBunga");
				break;
			default: break;
			}

			break;
		// Reached by "walk to the coat rack". The label must match the Go target "gantunganBaju"
		// exactly.
		case "gantunganBaju":

			switch(inputString){
			case "open the drawer":
				resultToChangeText = "hore you get korek";
				MainGame.now.GetKorek();
				HeroLogic.now.Go("base");
				break;
			case "back":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("base");
				break;
			case "back to the chair":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("base");
				break;
			case "walk to the drawer":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("laci");
				break;
			case "walk to the logs":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("kayu");
				break;
			case "walk to the wooden":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("kayu");
				break;
			case "walk to the fireplace":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("perapian");
				break;
			case "walk to the stick":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("ranting");
				break;
			case "look at the branch":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("pohon");
				break;
			case "walk to the wooden box":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("boxkayu");
				break;
			case "walk to the tree":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("pohon");
				break;
			case "walk to the pile of leaves":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("kumpulanDaun");
				break;
			case "walk to the garbage":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("sampah");
				break;
			case "walk to the grass":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("rumput");
				break;
			case "walk to the rock":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("batu");
				break;
			case "walk to the window":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("jendela");
				break;
			case "walk to the table":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("meja");
				break;
			case "walk to the coat rack":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("gantunganBaju");
				break;
			case "walk to the flower vase":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("pasBunga");
				break;
			default: break;
			}

			break;
		// Reached by "walk to the flower vase". This is the last spot case, and any status after
		// it in the alphabet or elsewhere simply falls out of the outer switch.
		case "pasBunga":

			switch(inputString){
			case "open the drawer":
				resultToChangeText = "hore you get korek";
				MainGame.now.GetKorek();
				HeroLogic.now.Go("base");
				break;
			case "back":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("base");
				break;
			case "back to the chair":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("base");
				break;
			case "walk to the drawer":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("laci");
				break;
			case "walk to the logs":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("kayu");
				break;
			case "walk to the wooden":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("kayu");
				break;
			case "walk to the fireplace":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("perapian");
				break;
			case "walk to the stick":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("ranting");
				break;
			case "look at the branch":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("pohon");
				break;
			case "walk to the wooden box":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("boxkayu");
				break;
			case "walk to the tree":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("pohon");
				break;
			case "walk to the pile of leaves":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("kumpulanDaun");
				break;
			case "walk to the garbage":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("sampah");
				break;
			case "walk to the grass":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("rumput");
				break;
			case "walk to the rock":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("batu");
				break;
			case "walk to the window":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("jendela");
				break;
			case "walk to the table":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("meja");
				break;
			case "walk to the coat rack":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("gantunganBaju");
				break;
			case "walk to the flower vase":
				resultToChangeText = RandomShut();
				HeroLogic.now.Go("pasBunga");
				break;
			default: break;
			}

			// A status with no matching case skips every branch and reaches the return with the
			// reply still empty.
			break;
		}

		// Every path reaches this single return. If HeroLogic.now or MainGame.now were null, the
		// first branch that uses them would throw a NullReferenceException before getting here.
		return resultToChangeText;
	}

	/// <summary>
	/// Rolls one of fourteen fixed quips using UnityEngine.Random, which draws from Unity's shared
	/// static random state. Each call advances the same sequence as any other Random use in the
	/// game, and two navigation commands in a row can get the same line.
	/// </summary>
	private string RandomShut(){
		
		// Holds the picked quip until the single return below.
		string resultToChangeText = string.Empty;

		// Unity's integer Random.Range excludes its upper bound, so this rolls 1 to 14, exactly
		// the fourteen cases below. Raising the bound without adding a case lets some rolls match
		// nothing and return an empty reply.
		// Cases 1 to 14 must stay contiguous with the roll range; a gap would make that roll
		// return string.Empty.
		switch(UnityEngine.Random.Range (1, 15)){
		case 1:
			// Each quip embeds \n to break it into display lines, in the same layout as the fixed
			// replies in CheckItemSelect.
			resultToChangeText = "How am I supposed \n to do that?";
			break;
		case 2:
			// Several quips use typographic apostrophes or an ellipsis character rather than plain
			// ASCII, so the font that displays them needs those glyphs.
			resultToChangeText = "That doesn’t make \n sense!";
			break;
		case 3:
			resultToChangeText = "What do you mean by \n that?";
			break;
		case 4:
			resultToChangeText = "Yeah, right, sure, \n whatever.";
			break;
		case 5:
			// Cases 1 to 7 read as reactions and cases 8 to 14 as walking remarks. The roll does
			// not tell them apart, so any of them can follow any navigation command.
			resultToChangeText = "Ah, that’s more \n like it!";
			break;
		case 6:
			resultToChangeText = "The hell is \n that?!";
			break;
		case 7:
			resultToChangeText = "That does it.";
			break;
		case 8:
			resultToChangeText = "Going there.";
			break;
		case 9:
			resultToChangeText = "Left, left, left, \n right, left...";
			break;
		case 10:
			resultToChangeText = "Walk, walk, walk.";
			break;
		case 11:
			resultToChangeText = "Got it.";
			break;
		case 12:
			resultToChangeText = "Walking is \n healthy…";
			break;
		case 13:
			resultToChangeText = "I’m just wandering \n around now, am I?";
			break;
		case 14:
			// This quip holds two \n breaks, so it takes three lines, one more than most others.
			resultToChangeText = "Put a leg in front of \n the other leg, \n and so on.";
			break;
		}
		
		// Returns the quip chosen by the roll. The callers in CheckItemSelect pass it straight
		// through as their reply.
		return resultToChangeText;
	}

	/// <summary>
	/// Public, unlike RandomShut, and it works the same way: one roll of UnityEngine.Random picks
	/// one of four fixed lines. It shares no state with CheckItemSelect apart from Unity's random
	/// sequence.
	/// </summary>
	public string RandomQuestShut() {

		// Holds the picked line until the return below.
		string resultToChangeText = string.Empty;

		// The upper bound is exclusive, so this rolls 1 to 4 and every roll hits one of the four
		// cases. Adding a line means raising the bound to one past the new highest case; five
		// lines need Range(1, 6).
		// Same pairing rule as RandomShut: the cases 1 to 4 must match the rolled range.
		switch(UnityEngine.Random.Range (1, 5)){
		case 1:
			// These four lines are ambient remarks, not replies to a command, and none of them
			// calls Go or touches MainGame.
			resultToChangeText = "It’s freezing in \n here!";
			break;
		case 2:
			resultToChangeText = "Ah, the fresh, \n freezing, damn breeze";
			break;
		case 3:
			resultToChangeText = "Cloudy skies, not \n a good sign..";
			break;
		case 4:
			// The only line in this pool that mentions the items the fireplace needs, and it uses
			// the same \n layout.
			resultToChangeText = "Now where did I put \n my matchbox and \n logs..?";
			break;
		}
		// Returns the line chosen by the roll to the caller.
		return resultToChangeText;
	}
}
