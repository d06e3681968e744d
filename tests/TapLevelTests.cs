/*
 * Plays levels 1, 2, 4 and 7 through Play.Level, which starts a fresh run and opens the chosen
 * level from the selection, then sends further taps, pointer presses and waits through Play.More.
 * Each test checks the log (sounds, particles, ads, contacts) and the state of named objects:
 * active flags, button interactability, positions, scales and parents. Where a level ends, its
 * finish button must return to the selection and may raise level_info. The waits are sized so each
 * step's movement has finished before the assertions that follow it.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Levels played on taps and tweens: arrival, damage, bridge_repair, seesaw.
public class TapLevelTests
{
	[Fact]
	public void ArrivalBoardsTheFourChildrenInTurnThenLeaves ()
	{
		// The children are tapped in order 1 to 4, each after a 6-second wait, and the final 11
		// seconds let the bus drive off.
		string output = Play.Level (1, "wait 6", "tap kid1_move", "wait 6", "tap kid2_move", "wait 6",
			"tap kid3_move", "wait 6", "tap kid4_move", "wait 11");
		Assert.Contains ("ad banner at the bottom", output);
		// One "particles Gud" line is printed per boarded child, so the count is exactly four.
		Assert.Equal (4, Regex.Matches (output, "particles Gud").Count);
		for (int kid = 1; kid <= 4; kid++) {
			Assert.False (Play.Get ("kid" + kid).activeSelf);
			// Each boarded child ends hidden at local x 1.21, compared to two decimal places.
			Assert.Equal (1.21f, Play.Get ("kid" + kid).transform.localPosition.x, 2);
		}
		Assert.False (Play.Get ("open1").activeSelf);
		Assert.Equal (11.36f, Play.Get ("bus").transform.position.x, 2);
		Assert.Equal (-4.5f, Play.Get ("next").transform.localPosition.y, 2);

		Play.Finish ("nextscene");
		// Finishing level 1 while level_info is 1 raises it to 2.
		Assert.Equal (2, PlayerPrefs.GetInt ("level_info"));
	}

	[Fact]
	public void ArrivalChildOutOfTurnPlaysTheWalkButStays ()
	{
		Play.Level (1, "wait 6");
		// The tyre angle is recorded before the out-of-turn tap, so an unchanged z afterwards
		// shows the bus did not move.
		float tyre = Play.Get ("tyre1").transform.localEulerAngles.z;
		string output = Play.More ("tap kid2_move", "wait 4");
		Assert.Equal (tyre, Play.Get ("tyre1").transform.localEulerAngles.z);
		Assert.Contains ("sound walk", output);
		Assert.Equal (0f, Play.Get ("kid2").transform.localPosition.x);
		Assert.True (Play.Get ("kid2").activeSelf);
	}

	[Fact]
	public void DamageBreaksDownGetsRepairedAndDrivesOn ()
	{
		// The 12-second hold ends with the shout and bg1 at -27, unlike the 5-second hold in the
		// next test.
		string output = Play.Level (2, "tap OnPointerDown", "wait 12", "tap OnPointerUp", "wait 22");
		Assert.Contains ("sound shout", output);
		Assert.Equal (-27f, Play.Get ("bg1").transform.position.x, 2);
		Assert.False (Play.Get ("engine_off").GetComponent<Button> ().interactable);

		// The repair has to follow a fixed order: engine_on, then diesel enables waterbtn, then
		// water enables engine_off.
		Play.More ("tap engine_on", "wait 1");
		Assert.False (Play.Get ("waterbtn").GetComponent<Button> ().interactable);
		Play.More ("tap add_diesel", "wait 3.2");
		Assert.True (Play.Get ("waterbtn").GetComponent<Button> ().interactable);
		Play.More ("tap add_water", "wait 3.2");
		Assert.True (Play.Get ("engine_off").GetComponent<Button> ().interactable);
		Play.More ("tap stop", "wait 16");
		Assert.True (Play.Get ("close1").activeSelf);
		Assert.True (Play.Get ("btn2").transform.localScale.x > 1f);

		// The second drive uses the numbered pointer handlers and must carry bg1 past -41.
		Play.More ("tap OnPointerDown1", "wait 17", "tap OnPointerUp1", "wait 1.5");
		Assert.True (Play.Get ("bg1").transform.position.x < -41f);
		Assert.Equal (-2.6f, Play.Get ("next").transform.localPosition.y, 2);
		output = Play.Finish ("nextbtn");
		Assert.Contains ("ad interstitial", output);
	}

	[Fact]
	public void DriveReleasedEarlyLeavesTheBusShortAndTheLevelWaits ()
	{
		string output = Play.Level (2, "tap OnPointerDown", "wait 5", "tap OnPointerUp");
		// x is read right after release and compared again after ten more seconds, which shows bg1
		// stays put once the pointer is up.
		float x = Play.Get ("bg1").transform.position.x;
		output += Play.More ("wait 10");
		Assert.InRange (x, -11f, -1f);
		Assert.Equal (x, Play.Get ("bg1").transform.position.x);
		Assert.DoesNotContain ("shout", output);
		Assert.True (Play.Get ("kface1").activeSelf);
	}

	[Fact]
	public void BridgeRepairTakesThreeTapsThenCrosses ()
	{
		// Two full presses of the numbered handler leave setbtn and water showing, and the third
		// press hides both.
		Play.Level (4, "tap OnPointerDown", "wait 12", "tap OnPointerUp", "wait 36",
			"tap OnPointerDown1", "wait 0.5", "tap OnPointerUp1", "wait 0.5", "tap OnPointerDown1", "wait 0.5", "tap OnPointerUp1");
		Assert.True (Play.Get ("setbtn").activeSelf);
		Assert.True (Play.Get ("water").activeSelf);

		string output = Play.More ("tap OnPointerDown1", "wait 0.5", "tap OnPointerUp1");
		Assert.False (Play.Get ("setbtn").activeSelf);
		Assert.False (Play.Get ("water").activeSelf);
		output += Play.More ("wait 18");
		// Four particle lines are counted only in the output printed since the third press.
		Assert.Equal (4, Regex.Matches (output, "particles Gud").Count);
		Assert.False (Play.Get ("returnk1").activeSelf);
		Assert.True (Play.Get ("close1").activeSelf);

		// Level 4's last drive uses OnPDown and OnPUp rather than the numbered handlers.
		Play.More ("tap OnPDown", "wait 19", "tap OnPUp", "wait 1.5");
		Assert.True (Play.Get ("bg1").transform.position.x < -42f);
		Assert.Equal (-2.6f, Play.Get ("next").transform.localPosition.y, 2);
	}

	[Fact]
	public void SeesawThrowsOffThreeChildrenAndTheWinnerGetsTheGift ()
	{
		Play.Level (7, "wait 5");
		// After five seconds kid2 is mirrored, with a negative x scale.
		Assert.Equal (-0.4f, Play.Get ("kid2").transform.localScale.x, 2);
		string output = Play.More ("tap kid2_swing", "wait 0.5", "tap swing_start", "wait 6",
			"tap kid3_swing", "wait 4", "tap swing_start", "wait 6", "tap kid4_swing", "wait 4", "tap swing_start", "wait 2.9");
		// kid3 sits on kid2's seat, so the swing tips the same way (toward 30) to throw it.
		Assert.InRange (Play.Get ("swing").transform.localEulerAngles.z, 5f, 30f);
		// The extra 10.1 seconds bring the time since the last swing_start to 13 (2.9 + 10.1), by
		// which point all three throw sounds and the winner sound must have played.
		output += Play.More ("wait 10.1");
		Assert.Contains ("sound male", output);
		Assert.Contains ("sound female", output);
		Assert.Contains ("sound winner", output);
		foreach (string kid in new [] { "kid1", "kid2", "kid3" })
			Assert.Equal ("see_saw", Play.Get (kid).transform.parent.name);
		Assert.Equal ("swing", Play.Get ("kid4").transform.parent.name);
		Assert.Equal (3.62f, Play.Get ("gift").transform.localPosition.x, 2);
		Assert.True (Play.Get ("gift1").GetComponent<BoxCollider> ().enabled);

		// Dragging gift onto gift1 must log their contact and leave gift at gift1's x.
		output = Play.More ("drag gift gift1");
		Assert.Contains ("contact gift - gift1", output);
		Assert.Equal (Play.Get ("gift1").transform.position.x, Play.Get ("gift").transform.position.x, 2);
	}

	[Fact]
	public void FinishingALevelBelowLevelInfoUnlocksNothing ()
	{
		Play.Run ();
		// level_info is stored after Play.Run but before the selection opens, so finishing level
		// 2, which is below 3, leaves it at 3.
		PlayerPrefs.SetInt ("level_info", 3);
		Play.More ("tap play", "wait 0.2", "tap chooseLevel 2", "wait 0.2", "tap nextbtn", "wait 0.1");
		Assert.Equal ("selection_level", Engine.SceneName);
		Assert.Equal (3, PlayerPrefs.GetInt ("level_info"));
	}
}
