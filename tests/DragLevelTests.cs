/*
 * Plays three levels through the same text actions Program reads, run by the Play helper, and
 * checks both the printed lines and the objects' state afterwards. Each test starts a level with
 * Play.Level, strings further actions on with Play.More, reads objects with Play.Get, and ends a
 * completed level with Play.Finish.
 */
using UnityEngine;
using Xunit;

// Levels played on drags and contacts: kids_slide, stones_fall, fly.
public class DragLevelTests
{
	[Fact]
	public void KidsSlideClearsTheStepsInOrderThenSlidesTheChildren ()
	{
		// Too early the tool carries no Drag script, so DragOnto prints this and moves nothing.
		string output = Play.Level (5, "wait 30", "drag tool step1");
		Assert.Contains ("tool can't be dragged", output);
		Play.More ("wait 7", "drag tool step1", "wait 2.5");
		// The precision 2 compares both values rounded to two decimals.
		Assert.Equal (4.65f, Play.Get ("tool").transform.localPosition.x, 2);
		Assert.Equal (-2.3f, Play.Get ("tool").transform.localPosition.y, 2);
		Assert.False (Play.Get ("step1").GetComponent<BoxCollider> ().enabled);
		// Parenting keeps the world position, so snowtop now moves with slide.
		Assert.Equal ("slide", Play.Get ("snowtop").transform.parent.name);

		Play.More ("drag tool step2", "wait 2.5", "drag tool step3", "wait 2.5");
		Assert.False (Play.Get ("tool").activeSelf);
		Assert.Equal ("slide", Play.Get ("snowtop3").transform.parent.name);
		Play.More ("tap k4", "wait 10", "tap k3", "wait 10", "tap k2", "wait 10.5", "tap k1", "wait 11.5");
		for (int kid = 1; kid <= 4; kid++)
			Assert.False (Play.Get ("kid" + kid).activeSelf);
		Assert.Equal (-2.61f, Play.Get ("next").transform.localPosition.y, 2);
		output = Play.Finish ("nextscene");
		Assert.Contains ("ad interstitial", output);
	}

	[Fact]
	public void ADragOntoAStepOutOfTurnChangesNothing ()
	{
		// 38 seconds are 1140 frames of 1/30 s.
		Play.Level (5, "wait 38");
		string output = Play.More ("drag tool step2", "wait 2.5");
		// Touch prints the contact unless either object is inactive or has a disabled BoxCollider;
		// only the scripts' lack of response shows the step was refused.
		Assert.Contains ("contact tool - step2", output);
		Assert.DoesNotContain ("sound pick", output);
		Assert.True (Play.Get ("step1").GetComponent<BoxCollider> ().enabled);
		Assert.Equal (1f, Play.Get ("step2").GetComponent<SpriteRenderer> ().color.a);
	}

	[Fact]
	public void StonesFallKicksTheFourStonesAwayThenLeaves ()
	{
		// Each touch calls OnCollisionEnter on both objects' scripts; stone5, stone6, stone4 and
		// stone3 carry stone_collider from the scene table.
		string output = Play.Level (3, "tap OnPointerDown1", "wait 18", "tap OnPointerUp1", "wait 12",
			"tap kid1strike", "wait 0.5", "touch kid1leg stone5", "wait 11", "tap kid2strike", "wait 1", "touch kid2leg stone6",
			"wait 12", "tap kid3strike", "wait 1", "touch kid3leg stone4", "wait 15", "tap kid4strike", "wait 1", "touch kid4leg stone3", "wait 11");
		Assert.Contains ("log collided4", output);
		foreach (string stone in new [] { "stone5", "stone6", "stone4", "stone3" })
			Assert.Equal (-29.74f, Play.Get (stone).transform.localPosition.x, 2);
		Assert.False (Play.Get ("stone1").activeSelf);
		Assert.True (Play.Get ("close1").activeSelf);
		Assert.InRange (Play.Get ("bus").transform.localPosition.x, 20f, 33f);
		Assert.Equal (-2.61f, Play.Get ("next").transform.localPosition.y, 2);
		output = Play.Finish ("selectgame");
		Assert.Contains ("sound btn_sound", output);
	}

	[Fact]
	public void AKickWhoseStageIsNotArmedChangesNothing ()
	{
		Play.Level (3, "tap OnPointerDown1", "wait 18", "tap OnPointerUp1", "wait 12");
		string output = Play.More ("tap kid2strike", "wait 1", "touch kid2leg stone6", "wait 3");
		Assert.DoesNotContain ("collided2", output);
		// A blank scene object starts at the origin, so an exact 0 means stone6 was never moved.
		Assert.Equal (0f, Play.Get ("stone6").transform.localPosition.x);
		Assert.True (Play.Get ("kid2leg").GetComponent<BoxCollider> ().enabled);
	}

	[Fact]
	public void FlyCatchesTheFourBirdsAndLands ()
	{
		Play.Level (6, "tap fill_air", "wait 3");
		// GetComponent makes an Animator on first use with enabled true; the false after 30 more
		// seconds is what shows a script switched it off.
		Assert.True (Play.Get ("ship").GetComponent<Animator> ().enabled);
		Play.More ("wait 30");
		Assert.False (Play.Get ("ship").GetComponent<Animator> ().enabled);
		Play.More ("drag cage cage1");
		Assert.False (Play.Get ("cage").activeSelf);
		Assert.Equal ("ship", Play.Get ("cage1").transform.parent.name);

		Play.More ("tap fly_inair", "wait 15", "drag net net1");
		Assert.Equal ("ship", Play.Get ("kid1").transform.parent.name);
		Assert.Equal (-0.42f, Play.Get ("ship").transform.localPosition.y, 2);
		Assert.Equal ("ship", Play.Get ("net1").transform.parent.name);
		string[] birds = { "bird", "gul1", "black1", "bird2" };
		string[] rounds = { "", "1", "2", "3" };
		for (int round = 0; round < 4; round++) {
			// The rounds use moveright, moveright1, moveright2, moveright3 and the matching
			// moveleft taps, each catching one bird.
			string output = Play.More ("tap moveright" + rounds [round], "tap moveleft" + rounds [round], "wait 1",
				"touch net1 " + birds [round], "drag net1 cage1");
			Assert.False (Play.Get (birds [round]).activeSelf);
			Assert.Contains ("particles Gud1", output);
		}
		Assert.True (GameManager.Instance.c4);
		Play.More ("wait 6.5");
		Assert.Equal (0.01f, Play.Get ("net1").transform.localScale.x, 3);
		Assert.True (Play.Get ("ship").transform.localPosition.y < -1.3f);
		Assert.Equal (-2.61f, Play.Get ("next").transform.localPosition.y, 2);
		// Alpha is not clamped, so 1.5 can be stored and read back.
		Assert.Equal (1.5f, Play.Get ("snow_mountain").GetComponent<SpriteRenderer> ().color.a, 2);
		Play.Finish ("nextscene");
	}

	[Fact]
	public void FlyNetWithoutABirdOrFlagCantDrop ()
	{
		Play.Level (6, "tap fill_air", "wait 33", "drag cage cage1", "tap fly_inair", "wait 15", "drag net net1");
		string output = Play.More ("drag net1 cage1");
		// Right after the net is placed, net1 has no Drag script, so this drag is refused.
		Assert.Contains ("net1 can't be dragged", output);

		Play.More ("tap moveright", "tap moveleft", "wait 1", "touch net1 bird", "drag net1 cage1", "tap moveright1", "wait 1", "touch net1 gul1");
		output = Play.More ("drag net1 cage1");
		// No Gud1 and Drag still on net1 show the drop after gul1 did nothing, while c2 was
		// already set.
		Assert.DoesNotContain ("Gud1", output);
		Assert.NotNull (Play.Get ("net1").GetComponent<Drag> ());
		Assert.True (GameManager.Instance.c2);
	}
}
