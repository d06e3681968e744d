/*
 * Runs a scripted level in which a bus is driven along a scrolling background, its child
 * passengers get out and take up poses, the player presses a button three times while they strain,
 * and they walk back before the bus drives on. Touch handlers set shared GameManager flags, and
 * Update reads those flags to move the bg1 background and spin the tyres until a distance
 * threshold ends each drive. The first drive starts the repair coroutine, which walks each child
 * out and finally shows setbtn. The third press on the strain handler starts returntobus, which
 * reboards the children and shows btn1 for the second drive. That drive ends by sliding in next,
 * whose handler records progress and loads another scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class bridge_repair : MonoBehaviour {
public GameObject tyre1;
public GameObject tyre2;
public GameObject btn;
/// <summary>
/// Door sprites: repair hides close1 and close2 and shows open1 and open2 while children get off,
/// and returntobus swaps them back once everyone is aboard.
/// </summary>
public GameObject open1,open2,close2,close1;
/// <summary>
/// Kid1 is drawn by several sprites (arriving, side, back, front, second side and return), and the
/// coroutines keep one active at a time. hand1, hand2, leg1 and leg2 are the limbs swung while
/// kid1_side walks.
/// </summary>
public GameObject kid1,kid1_side,kid1_side2,kid1front,hand1,hand2,leg1,leg2;
/// <summary>
/// Limbs swung by returntobus while kid1_side2 walks back.
/// </summary>
public GameObject hand1a1,hand1b1,leg1a1,leg1b1;
public GameObject kid1back,returnk1;
public GameObject kid2,kid2_side;
public GameObject hand2a,hand2b,leg2a,leg2b,kid2back,kid2front,kid2_side2;
public GameObject hand2a1,hand2b1,leg2a1,leg2b1,returnk2;
public GameObject kid3,kid3_side,kid3_side2;
public GameObject hand3a,hand3b,leg3a,leg3b,hand3a1,hand3b1,leg3a1,leg3b1,returnk3;
public GameObject kid4,returnk4,kid4_side,kid4_side2;
public GameObject hand4a,hand4b,leg4a,leg4b;
	public GameObject hand4a1,hand4b1,leg4a1,leg4b1;
	/// <summary>
	/// leg1a and leg2c are rotated by the strain handlers together with leg3a and leg4a.
	/// </summary>
	public GameObject leg1a,leg2c;
	public GameObject hand1a,hand2c;
	/// <summary>
	/// The strain handlers move this between local x 0.42 and 1.11, and it is hidden on the third
	/// press.
	/// </summary>
	public GameObject water;
	/// <summary>
	/// Pulsing button shown at the end of repair and hidden on the third strain press.
	/// </summary>
	public GameObject setbtn;
	/// <summary>
	/// btn1 is shown when returntobus finishes and hidden when the second drive ends. That is also
	/// when next slides on screen.
	/// </summary>
	public GameObject btn1,next,bus;
	/// <summary>
	/// Overlay sprites whose alpha rises by 0.2 at each child's step in repair.
	/// </summary>
	public GameObject snow,snow1;
	/// <summary>
	/// Counts OnPointerDown1 calls. Nothing in this class resets it, so the equality test in that
	/// handler can fire only once.
	/// </summary>
	int i;
	/// <summary>
	/// Fixes the main camera to a 3:2 aspect ratio and sets btn pulsing between its own scale and
	/// 1.2 until it is hidden.
	/// </summary>
	void Start()
	{
		Camera.main.aspect = 1.5f;
		iTween.ScaleTo(btn,iTween.Hash (
			"x",1.2f,
			"y",1.2f,
			"islocal",true,
			"easetype",iTween.EaseType.linear,
			"looptype",iTween.LoopType.pingPong));
	}


	/// <summary>
	/// A press sets move3 so that Update advances the first drive every frame, and stop3 is kept as
	/// its opposite in the shared GameManager. The sound source is looked up by name on each press,
	/// so the scene needs an object called bus_sound.
	/// </summary>
	public void OnPointerDown()
{
		GameManager.Instance.move3 = true;
		GameManager.Instance.stop3 = false;
		GameObject.Find ("bus_sound").GetComponent<AudioSource> ().Play ();
	
}
	/// <summary>
	/// Clearing move3 stops Update from advancing bg1, and the tyre tweens Update started are
	/// stopped here. The background keeps the position it reached, so the next press resumes from
	/// there.
	/// </summary>
	public void OnPointerUp()
	{
		GameManager.Instance.move3 = false;
		GameManager.Instance.stop3 = true;
		iTween.Stop (tyre1);
		iTween.Stop (tyre2);
	}
	/// <summary>
	/// Second-drive counterpart of OnPointerDown, using move4. The bus and the closed doors are put
	/// at sorting order 12, above the tyres at 11, before driving.
	/// </summary>
	public void OnPDown()
	{
		GameManager.Instance.move4 = true;
		GameManager.Instance.stop4 = false;
		bus.GetComponent<SpriteRenderer> ().sortingOrder = 12;
		tyre1.GetComponent<SpriteRenderer> ().sortingOrder = 11;
		tyre2.GetComponent<SpriteRenderer> ().sortingOrder = 11;
		close1.GetComponent<SpriteRenderer> ().sortingOrder = 12;
		close2.GetComponent<SpriteRenderer> ().sortingOrder = 12;
		GameObject.Find ("bus_sound").GetComponent<AudioSource> ().Play ();
	}
	/// <summary>
	/// Mirror of OnPointerUp for the second drive.
	/// </summary>
	public void OnPUp()
	{
		GameManager.Instance.move4 = false;
		GameManager.Instance.stop4 = true;
		iTween.Stop (tyre1);
		iTween.Stop (tyre2);
	}
	/// <summary>
	/// Unlocks a level only when the level just played is the highest unlocked one. With level 3
	/// and level_info 3, level_info becomes 4; replaying level 2 leaves it at 3. It then loads
	/// build index 1 and calls DorbeVan.ShowInterstitial.
	/// </summary>
	public void nextbtn()
	{
		if (PlayerPrefs.GetInt ("level") == PlayerPrefs.GetInt ("level_info")) {
			PlayerPrefs.SetInt ("level_info", PlayerPrefs.GetInt ("level_info") + 1);
		}
		GameObject.Find ("btn_sound").GetComponent<AudioSource> ().Play ();
		Application.LoadLevel (1);
		DorbeVan.ShowInterstitial();
	}
	/// <summary>
	/// Strain press: tilts the four children by 2 degrees, kicks their legs out and moves water to
	/// local x 1.11 over 0.7 s, all of which OnPointerUp1 undoes. On the third call the legs are
	/// zeroed, water and setbtn are hidden, and returntobus starts.
	/// </summary>
	public void OnPointerDown1()
	{
		iTween.RotateTo(kid1front,iTween.Hash(
			"z",-2.00f,
			"speed",20.0f,
			"easetype",iTween.EaseType.linear
				));
		iTween.RotateTo(kid2front,iTween.Hash(
			"z",2f,
			"speed",20.0f,
			"easetype",iTween.EaseType.linear
				));
		iTween.RotateTo(kid3_side,iTween.Hash(
			"z",-2.00f,
			"speed",20.0f,
			"easetype",iTween.EaseType.linear
				));
		iTween.RotateTo(kid4_side,iTween.Hash(
			"z",2f,
			"speed",20.0f,
			"easetype",iTween.EaseType.linear
				));
		iTween.RotateTo(leg1a,iTween.Hash(
			"z",-30f,
			"speed",100.0f,
			"easetype",iTween.EaseType.linear
				));
		iTween.RotateTo(leg2c,iTween.Hash(
			"z",30f,
			"speed",100.0f,
			"easetype",iTween.EaseType.linear
				));
		iTween.RotateTo(leg4a,iTween.Hash(
			"z",-30f,
			"speed",100.0f,
			"easetype",iTween.EaseType.linear
				));
		// leg3a goes to 20 degrees, not 30 like the other three legs.
		iTween.RotateTo(leg3a,iTween.Hash(
			"z",20f,
			"speed",100.0f,
			"easetype",iTween.EaseType.linear
				));
		iTween.MoveTo(water,iTween.Hash(
			"x",1.11f,
			"time",0.7f,
			"islocal",true,
			"easetype",iTween.EaseType.linear
			));
		GameObject.Find ("ohno").GetComponent<AudioSource> ().Play ();
		// With i starting at 0, the first two presses only animate. The third makes i equal 3 and
		// ends the strain step.
		i++;
		if (i == 3) {
			setbtn.SetActive (false);
			water.SetActive (false);
			iTween.RotateTo(leg4a,iTween.Hash(
				"z",0f,
				"easetype",iTween.EaseType.linear
			));
			iTween.RotateTo(leg3a,iTween.Hash(
				"z",0f,
				"easetype",iTween.EaseType.linear
			));
			iTween.RotateTo(leg1a,iTween.Hash(
				"z",0f,
				"easetype",iTween.EaseType.linear
			));
			iTween.RotateTo(leg2c,iTween.Hash(
				"z",0f,
				"easetype",iTween.EaseType.linear
			));
			// Started by name and not awaited, so this handler returns at once while the
			// reboarding plays out over several seconds.
			StartCoroutine ("returntobus");

		}
	}
	/// <summary>
	/// Release of the strain button: returns the children's tilts and legs to 0 and puts water back
	/// at local x 0.42, the spot the press moves it from.
	/// </summary>
	public void OnPointerUp1()
	{
		iTween.RotateTo(kid1front,iTween.Hash(
			"z",0f,
			"speed",20.0f,
			"easetype",iTween.EaseType.linear
				));
		iTween.RotateTo(kid2front,iTween.Hash(
			"z",0f,
			"speed",20.0f,
			"easetype",iTween.EaseType.linear
				));
		iTween.RotateTo(kid3_side,iTween.Hash(
			"z",0f,
			"speed",20.0f,
			"easetype",iTween.EaseType.linear
				));
		iTween.RotateTo(kid4_side,iTween.Hash(
			"z",0f,
			"speed",20.0f,
			"easetype",iTween.EaseType.linear
				));
		iTween.RotateTo(leg4a,iTween.Hash(
			"z",0f,
			"speed",100.0f,
			"easetype",iTween.EaseType.linear
				));
		iTween.RotateTo(leg3a,iTween.Hash(
			"z",0f,
			"speed",100.0f,
			"easetype",iTween.EaseType.linear
				));
		iTween.RotateTo(leg1a,iTween.Hash(
			"z",0f,
			"speed",100.0f,
			"easetype",iTween.EaseType.linear
				));
		iTween.RotateTo(leg2c,iTween.Hash(
			"z",0f,
			"speed",100.0f,
			"easetype",iTween.EaseType.linear
				));
		iTween.MoveTo(water,iTween.Hash(
			"x",0.42f,
			"time",0.7f,
			"islocal",true,
			"easetype",iTween.EaseType.linear
			));
		}
	/// <summary>
	/// While a drive flag is set, each frame eases bg1 toward a target x and gives the tyres a
	/// looping spin, and crossing a threshold ends that drive. bg1 is found by name every time, so
	/// the scene must hold an object with that name.
	/// </summary>
	void Update () {
		if (GameManager.Instance.move3) {
			// Target -13 with a cutoff of -12: MoveUpdate only closes part of the gap each frame,
			// so the drive ends one unit short instead of waiting for bg1 to land exactly on the
			// target.
			iTween.MoveUpdate (GameObject.Find("bg1"),iTween.Hash(
				"x",-13f,
				"time",4.5f,
				"easetype",iTween.EaseType.linear
				));
			iTween.RotateBy(tyre1,iTween.Hash(
				"z",-40f,
				"speed",150.0f,
				"looptype",iTween.LoopType.loop,
				"easetype",iTween.EaseType.linear
				));
			iTween.RotateBy(tyre2,iTween.Hash(
				"z",-40f,
				"speed",150.0f,
				"looptype",iTween.LoopType.loop,
				"easetype",iTween.EaseType.linear
				));
			// Crossing x -12 ends the first drive for good. move3 is cleared, btn is hidden so
			// that drive cannot restart, and repair begins.
			if (GameObject.Find ("bg1").transform.localPosition.x < -12f) {
				iTween.Stop (tyre1);
				iTween.Stop (tyre2);
				GameManager.Instance.move3 = false;
				btn.SetActive (false);
				StartCoroutine ("repair");
			}
		}
		if (GameManager.Instance.move4) {
			// The second drive runs from about -12 to the -42 cutoff, 30 units further, this time
			// stopping half a unit short of the -42.5 target.
			iTween.MoveUpdate (GameObject.Find("bg1"),iTween.Hash(
				"x",-42.5f,
				"time",4.5f,
				"easetype",iTween.EaseType.linear
				));
			iTween.RotateBy(tyre1,iTween.Hash(
				"z",-40f,
				"speed",150.0f,
				"looptype",iTween.LoopType.loop,
				"easetype",iTween.EaseType.linear
				));
			iTween.RotateBy(tyre2,iTween.Hash(
				"z",-40f,
				"speed",150.0f,
				"looptype",iTween.LoopType.loop,
				"easetype",iTween.EaseType.linear
				));
			// Ends the second drive and slides next up to local y -2.6 with an overshooting ease.
			if (GameObject.Find ("bg1").transform.localPosition.x < -42f) {
				iTween.Stop (tyre1);
				iTween.Stop (tyre2);
				GameManager.Instance.move4 = false;
				btn1.SetActive (false);
				iTween.MoveTo(next,iTween.Hash(
					"y",-2.6f,
					"time",1f,
					"islocal",true,
					"easetype",iTween.EaseType.easeOutBack
					));
				
			}
		}
	}

	/// <summary>
	/// Swing loop for kid1's limbs. Repair first snaps each limb to one extreme in 0.1 s; after 0.3
	/// s this sets it ping-ponging to the opposite extreme every 0.5 s. For example, hand1 is
	/// snapped to -16 and then swings to 16 and back. Each hand moves opposite its partner, and
	/// each leg opposite its partner.
	/// </summary>
	IEnumerator rotateKid1()
	{
		yield return new WaitForSeconds (0.3f);
		iTween.RotateTo(hand1,iTween.Hash(
			"z",16f,
			"time",0.5f,
			"looptype",iTween.LoopType.pingPong,
			"easetype",iTween.EaseType.linear
			));
		iTween.RotateTo(hand2,iTween.Hash(
			"z",-16f,
			"time",0.5f,
			"looptype",iTween.LoopType.pingPong,
			"easetype",iTween.EaseType.linear
			));
		iTween.RotateTo(leg1,iTween.Hash(
			"z",-16f,
			"time",0.5f,
			"looptype",iTween.LoopType.pingPong,
			"easetype",iTween.EaseType.linear
			));
		iTween.RotateTo(leg2,iTween.Hash(
			"z",16f,
			"time",0.5f,
			"looptype",iTween.LoopType.pingPong,
			"easetype",iTween.EaseType.linear
			));
	}
	/// <summary>
	/// Same swing pattern as rotateKid1, applied to kid2's limbs.
	/// </summary>
	IEnumerator rotateKid2()
	{
		yield return new WaitForSeconds (0.3f);
		iTween.RotateTo(hand2a,iTween.Hash(
			"z",16f,
			"time",0.5f,
			"looptype",iTween.LoopType.pingPong,
			"easetype",iTween.EaseType.linear
		));
		iTween.RotateTo(hand2b,iTween.Hash(
			"z",-16f,
			"time",0.5f,
			"looptype",iTween.LoopType.pingPong,
			"easetype",iTween.EaseType.linear
		));
		iTween.RotateTo(leg2a,iTween.Hash(
			"z",-16f,
			"time",0.5f,
			"looptype",iTween.LoopType.pingPong,
			"easetype",iTween.EaseType.linear
		));
		iTween.RotateTo(leg2b,iTween.Hash(
			"z",16f,
			"time",0.5f,
			"looptype",iTween.LoopType.pingPong,
			"easetype",iTween.EaseType.linear
		));
	}
	/// <summary>
	/// Same swing pattern, applied to kid3's limbs.
	/// </summary>
	IEnumerator rotateKid3()
	{
		yield return new WaitForSeconds (0.3f);
		iTween.RotateTo(hand3a,iTween.Hash(
			"z",16f,
			"time",0.5f,
			"looptype",iTween.LoopType.pingPong,
			"easetype",iTween.EaseType.linear
		));
		iTween.RotateTo(hand3b,iTween.Hash(
			"z",-16f,
			"time",0.5f,
			"looptype",iTween.LoopType.pingPong,
			"easetype",iTween.EaseType.linear
		));
		iTween.RotateTo(leg3a,iTween.Hash(
			"z",-16f,
			"time",0.5f,
			"looptype",iTween.LoopType.pingPong,
			"easetype",iTween.EaseType.linear
		));
		iTween.RotateTo(leg3b,iTween.Hash(
			"z",16f,
			"time",0.5f,
			"looptype",iTween.LoopType.pingPong,
			"easetype",iTween.EaseType.linear
		));
	}
	/// <summary>
	/// Same swing pattern, applied to kid4's limbs.
	/// </summary>
	IEnumerator rotateKid4()
	{
		yield return new WaitForSeconds (0.3f);
		iTween.RotateTo(hand4a,iTween.Hash(
			"z",16f,
			"time",0.5f,
			"looptype",iTween.LoopType.pingPong,
			"easetype",iTween.EaseType.linear
		));
		iTween.RotateTo(hand4b,iTween.Hash(
			"z",-16f,
			"time",0.5f,
			"looptype",iTween.LoopType.pingPong,
			"easetype",iTween.EaseType.linear
		));
		iTween.RotateTo(leg4a,iTween.Hash(
			"z",-16f,
			"time",0.5f,
			"looptype",iTween.LoopType.pingPong,
			"easetype",iTween.EaseType.linear
		));
		iTween.RotateTo(leg4b,iTween.Hash(
			"z",16f,
			"time",0.5f,
			"looptype",iTween.LoopType.pingPong,
			"easetype",iTween.EaseType.linear
		));
	}
	/// <summary>
	/// Unloading timeline: the doors open, then each child in turn is shown, moved down to y -1.8,
	/// and swapped to a side sprite that swings its limbs while moving to a local target. Kid1 and
	/// kid2 then switch to back and front sprites, while kid3 and kid4 hold a pose. Each wait is at
	/// least as long as the tween before it, so sprite swaps happen once a move has ended.
	/// </summary>
	IEnumerator repair()
	{
		yield return new WaitForSeconds (0.5f);
		close1.SetActive (false);
		close2.SetActive (false);
		open1.SetActive(true);
		open2.SetActive(true);
		GameObject.Find ("door_s").GetComponent<AudioSource> ().Play ();
		kid1.SetActive(true);
		yield return new WaitForSeconds (0.9f);
		// Moves in world space, since islocal is not given. The 1.5 s wait lets the move finish
		// before kid1 is replaced by kid1_side.
		iTween.MoveTo(kid1,iTween.Hash(
			"y",-1.8f,
			"time",1.5f,
			"easetype",iTween.EaseType.linear
			));
		yield return new WaitForSeconds (1.5f);
		kid1.SetActive (false);
		kid1_side.SetActive (true);


		// The colour is rebuilt with white RGB and alpha raised by 0.2. Repair makes four such
		// steps, which take an alpha of 0 to 0.8.
		snow.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, snow.GetComponent<SpriteRenderer>().color.a + 0.2f);
		snow1.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, snow1.GetComponent<SpriteRenderer>().color.a + 0.2f);
		GameObject.Find ("walk").GetComponent<AudioSource> ().Play ();
		// Snaps the limbs to the starting extreme of the swing before rotateKid1 takes over.
		iTween.RotateTo(hand1,iTween.Hash(
			"z",-16f,
			"time",0.1f,
			"easetype",iTween.EaseType.linear
			));
		iTween.RotateTo(hand2,iTween.Hash(
			"z",16f,
			"time",0.1f,
			"easetype",iTween.EaseType.linear
			));
		iTween.RotateTo(leg1,iTween.Hash(
			"z",16f,
			"time",0.1f,
			"easetype",iTween.EaseType.linear
			));
		iTween.RotateTo(leg2,iTween.Hash(
			"z",-16f,
			"time",0.1f,
			"easetype",iTween.EaseType.linear
			));
		// Started by name and not awaited, so the swing runs alongside this coroutine.
		StartCoroutine ("rotateKid1");
		yield return new WaitForSeconds (1.2f);
		iTween.MoveTo(kid1_side,iTween.Hash(
			"x",2f,
			"y",0.70,
			"time",1.5f,
			"islocal",true,
			"easetype",iTween.EaseType.linear
			));
		yield return new WaitForSeconds (1.5f);
		kid1_side.SetActive (false);
		kid1back.SetActive (true);
		// The back sprite moves to its local spot and is then replaced by kid1front, which stays
		// up for the strain handlers to tilt and for returntobus to swap out.
		iTween.MoveTo(kid1back,iTween.Hash(
			"x",0.01f,
			"y",-0.4,
			"time",1f,
			"islocal",true,
			"easetype",iTween.EaseType.linear
			));
		yield return new WaitForSeconds (1.5f);
		kid1back.SetActive (false);
		kid1front.SetActive (true);
		yield return new WaitForSeconds (1.8f);
		kid2.SetActive(true);
		snow.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, snow.GetComponent<SpriteRenderer>().color.a + 0.2f);
		snow1.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, snow1.GetComponent<SpriteRenderer>().color.a + 0.2f);
		iTween.MoveTo(kid2,iTween.Hash(
			"y",-1.8f,
			"time",1.5f,
			"easetype",iTween.EaseType.linear
			));
		yield return new WaitForSeconds (1.8f);
		kid2.SetActive(false);
		kid2_side.SetActive (true);
		GameObject.Find ("walk").GetComponent<AudioSource> ().Play ();
		iTween.RotateTo(hand2a,iTween.Hash(
			"z",-16f,
			"time",0.1f,
			"easetype",iTween.EaseType.linear
			));
		iTween.RotateTo(hand2b,iTween.Hash(
			"z",16f,
			"time",0.1f,
			"easetype",iTween.EaseType.linear
			));
		iTween.RotateTo(leg2a,iTween.Hash(
			"z",16f,
			"time",0.1f,
			"easetype",iTween.EaseType.linear
			));
		iTween.RotateTo(leg2b,iTween.Hash(
			"z",-16f,
			"time",0.1f,
			"easetype",iTween.EaseType.linear
			));
		StartCoroutine ("rotateKid2");
		yield return new WaitForSeconds (1.8f);
		iTween.MoveTo(kid2_side,iTween.Hash(
			"x",1.46f,
			"y",0.70,
			"time",1.2f,
			"islocal",true,
			"easetype",iTween.EaseType.linear
			));
		yield return new WaitForSeconds (2.2f);
		kid2_side.SetActive (false);
		kid2back.SetActive (true);
		iTween.MoveTo(kid2back,iTween.Hash(
			"x",-0.26f,
			"y",-0.85,
			"time",1f,
			"islocal",true,
			"easetype",iTween.EaseType.linear
			));
		yield return new WaitForSeconds (2f);
		kid2back.SetActive (false);
		kid2front.SetActive (true);
		yield return new WaitForSeconds (1.8f);
		kid3.SetActive(true);
		snow.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, snow.GetComponent<SpriteRenderer>().color.a + 0.2f);
		snow1.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, snow1.GetComponent<SpriteRenderer>().color.a + 0.2f);
		iTween.MoveTo(kid3,iTween.Hash(
			"y",-1.8f,
			"time",1.5f,
			"easetype",iTween.EaseType.linear
			));
		yield return new WaitForSeconds (1.9f);
		kid3.SetActive(false);
		kid3_side.SetActive (true);
		GameObject.Find ("walk").GetComponent<AudioSource> ().Play ();
			iTween.RotateTo(hand3a,iTween.Hash(
				"z",-16f,
				"time",0.1f,
				"easetype",iTween.EaseType.linear
			));
			iTween.RotateTo(hand3b,iTween.Hash(
				"z",16f,
				"time",0.1f,
				"easetype",iTween.EaseType.linear
			));
			iTween.RotateTo(leg3a,iTween.Hash(
				"z",16f,
				"time",0.1f,
				"easetype",iTween.EaseType.linear
			));
			iTween.RotateTo(leg3b,iTween.Hash(
				"z",-16f,
				"time",0.1f,
				"easetype",iTween.EaseType.linear
			));
		StartCoroutine ("rotateKid3");
		yield return new WaitForSeconds (1.8f);
		iTween.MoveTo(kid3_side,iTween.Hash(
			"x",1.46f,
			"y",0.70,
			"time",1.2f,
			"islocal",true,
			"easetype",iTween.EaseType.linear
			));
		yield return new WaitForSeconds (2f);
		// Kid3 has no back or front sprites. After its walk it holds a pose: hand3a is raised to
		// 50 degrees and its y scale set to 0.33, and leg3a is turned to -20.
		iTween.RotateTo(hand3a,iTween.Hash(
			"z",50f,
			"speed",30.0f,
			"easetype",iTween.EaseType.linear
			));
		iTween.RotateTo(hand3b,iTween.Hash(
			"z",0f,
			"easetype",iTween.EaseType.linear
			));
		iTween.RotateTo(leg3a,iTween.Hash(
			"z",-20f,
			"speed",20.0f,
			"easetype",iTween.EaseType.linear
			));
		iTween.RotateTo(leg3b,iTween.Hash(
			"z",0f,
			"easetype",iTween.EaseType.linear
			));
		iTween.ScaleTo(hand3a,iTween.Hash(
			"y",0.33f,
			"time",0.1f,
			"islocal",true,
			"easetype",iTween.EaseType.linear
			));
		yield return new WaitForSeconds (1.8f);
		kid4.SetActive(true);
		iTween.MoveTo(kid4,iTween.Hash(
			"y",-1.8f,
			"time",1.5f,
			"easetype",iTween.EaseType.linear
			));
		yield return new WaitForSeconds (1.9f);
		kid4.SetActive(false);
		snow.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, snow.GetComponent<SpriteRenderer>().color.a + 0.2f);
		snow1.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, snow1.GetComponent<SpriteRenderer>().color.a + 0.2f);
		kid4_side.SetActive (true);
		GameObject.Find ("walk").GetComponent<AudioSource> ().Play ();
			iTween.RotateTo(hand4a,iTween.Hash(
				"z",-16f,
				"time",0.1f,
				"easetype",iTween.EaseType.linear
			));
			iTween.RotateTo(hand4b,iTween.Hash(
				"z",16f,
				"time",0.1f,
				"easetype",iTween.EaseType.linear
			));
			iTween.RotateTo(leg4a,iTween.Hash(
				"z",16f,
				"time",0.1f,
				"easetype",iTween.EaseType.linear
			));
			iTween.RotateTo(leg4b,iTween.Hash(
				"z",-16f,
				"time",0.1f,
				"easetype",iTween.EaseType.linear
			));
		StartCoroutine ("rotateKid4");
		yield return new WaitForSeconds (2f);
			iTween.MoveTo(kid4_side,iTween.Hash(
				"x",0.62f,
				"y",0.97,
				"time",1.2f,
				"islocal",true,
				"easetype",iTween.EaseType.linear
			));
		yield return new WaitForSeconds (2.2f);
		// Kid4 ends in its own pose. setbtn then appears pulsing, which opens the strain step.
		iTween.RotateTo(hand4a,iTween.Hash(
			"z",35f,
			"speed",30.0f,
			"easetype",iTween.EaseType.linear
		));
		iTween.RotateTo(hand4b,iTween.Hash(
			"z",35f,
			"easetype",iTween.EaseType.linear
		));
		iTween.RotateTo(leg4a,iTween.Hash(
			"z",-20f,
			"speed",20.0f,
			"easetype",iTween.EaseType.linear
		));
		iTween.RotateTo(leg4b,iTween.Hash(
			"z",0f,
			"easetype",iTween.EaseType.linear
		));
		setbtn.SetActive (true);
		iTween.ScaleTo(setbtn,iTween.Hash (
			"x",1.2f,
			"y",1.2f,
			"islocal",true,
			"easetype",iTween.EaseType.linear,
			"looptype",iTween.LoopType.pingPong));
		
	}
	/// <summary>
	/// Reboards in reverse order, kid4 first and kid1 last. Each posed or front sprite is replaced
	/// by a second side sprite that walks with swinging limbs toward local x -5.22. After 1.3 s
	/// that sprite is swapped for the matching returnk sprite, which is hidden 1.4 s later together
	/// with a Gud particle burst. The walker is swapped out at 1.3 s, before its 1.5 s or 2 s move
	/// ends.
	/// </summary>
	IEnumerator returntobus()
	{
		yield return new WaitForSeconds (0.5f);
		Debug.Log ("return");
		kid4_side.SetActive (false);
		kid4_side2.SetActive (true);
		yield return new WaitForSeconds (0.8f);
		GameObject.Find ("walk").GetComponent<AudioSource> ().Play ();
		iTween.RotateTo(hand4a1,iTween.Hash(
			"z",-16f,
			"time",0.5f,
			"easetype",iTween.EaseType.linear,
			"looptype",iTween.LoopType.pingPong
		));
		iTween.RotateTo(hand4b1,iTween.Hash(
			"z",16f,
			"time",0.5f,
			"easetype",iTween.EaseType.linear,
			"looptype",iTween.LoopType.pingPong
		));
		iTween.RotateTo(leg4a1,iTween.Hash(
			"z",16f,
			"time",0.5f,
			"easetype",iTween.EaseType.linear,
			"looptype",iTween.LoopType.pingPong
		));
		iTween.RotateTo(leg4b1,iTween.Hash(
			"z",-16f,
			"time",0.5f,
			"easetype",iTween.EaseType.linear,
			"looptype",iTween.LoopType.pingPong
		));
		iTween.MoveTo(kid4_side2,iTween.Hash(
			"x",-5.22f,
			"y",0.97,
			"time",2f,
			"islocal",true,
			"easetype",iTween.EaseType.linear
		));
		yield return new WaitForSeconds (1.3f);
		kid4_side2.SetActive (false);
		returnk4.SetActive (true);
		yield return new WaitForSeconds (1.4f);
		returnk4.SetActive (false);
		// The particle system is looked up by name each time, so the scene must hold an object
		// called Gud.
		GameObject.Find ("Gud").GetComponent<ParticleSystem> ().Play ();
		kid3_side.SetActive (false);
		kid3_side2.SetActive (true);

			yield return new WaitForSeconds (1.8f);
		GameObject.Find ("walk").GetComponent<AudioSource> ().Play ();
		iTween.RotateTo(hand3a1,iTween.Hash(
			"z",-16f,
			"time",0.5f,
			"easetype",iTween.EaseType.linear,
			"looptype",iTween.LoopType.pingPong
		));
		iTween.RotateTo(hand3b1,iTween.Hash(
			"z",16f,
			"time",0.5f,
			"easetype",iTween.EaseType.linear,
			"looptype",iTween.LoopType.pingPong
		));
		iTween.RotateTo(leg3a1,iTween.Hash(
			"z",16f,
			"time",0.5f,
			"easetype",iTween.EaseType.linear,
			"looptype",iTween.LoopType.pingPong
		));
		iTween.RotateTo(leg3b1,iTween.Hash(
			"z",-16f,
			"time",0.5f,
			"easetype",iTween.EaseType.linear,
			"looptype",iTween.LoopType.pingPong
		));
			iTween.MoveTo(kid3_side2,iTween.Hash(
				"x",-5.22f,
				"y",0.97,
				"time",1.5f,
				"islocal",true,
				"easetype",iTween.EaseType.linear
			));
			yield return new WaitForSeconds (1.3f);
			kid3_side2.SetActive (false);
			returnk3.SetActive (true);
			yield return new WaitForSeconds (1.4f);
			returnk3.SetActive (false);
		GameObject.Find ("Gud").GetComponent<ParticleSystem> ().Play ();
		// Kid2 and kid1 leave from the front sprites that repair left active.
		kid2front.SetActive (false);
		kid2_side2.SetActive (true);
		yield return new WaitForSeconds (1.8f);
		GameObject.Find ("walk").GetComponent<AudioSource> ().Play ();
		iTween.RotateTo(hand2a1,iTween.Hash(
			"z",-16f,
			"time",0.5f,
			"easetype",iTween.EaseType.linear,
			"looptype",iTween.LoopType.pingPong
		));
		iTween.RotateTo(hand2b1,iTween.Hash(
			"z",16f,
			"time",0.5f,
			"easetype",iTween.EaseType.linear,
			"looptype",iTween.LoopType.pingPong
		));
		iTween.RotateTo(leg2a1,iTween.Hash(
			"z",16f,
			"time",0.5f,
			"easetype",iTween.EaseType.linear,
			"looptype",iTween.LoopType.pingPong
		));
		iTween.RotateTo(leg2b1,iTween.Hash(
			"z",-16f,
			"time",0.5f,
			"easetype",iTween.EaseType.linear,
			"looptype",iTween.LoopType.pingPong
		));
		iTween.MoveTo(kid2_side2,iTween.Hash(
			"x",-5.22f,
			"y",0.97,
			"time",1.5f,
			"islocal",true,
			"easetype",iTween.EaseType.linear
		));
		yield return new WaitForSeconds (1.3f);
		kid2_side2.SetActive (false);
		returnk2.SetActive (true);
		yield return new WaitForSeconds (1.4f);
		returnk2.SetActive (false);
		GameObject.Find ("Gud").GetComponent<ParticleSystem> ().Play ();
		kid1front.SetActive (false);
		kid1_side2.SetActive (true);
		yield return new WaitForSeconds (1.8f);
		GameObject.Find ("walk").GetComponent<AudioSource> ().Play ();
		iTween.RotateTo(hand1a1,iTween.Hash(
			"z",-16f,
			"time",0.5f,
			"easetype",iTween.EaseType.linear,
			"looptype",iTween.LoopType.pingPong
		));
		iTween.RotateTo(hand1b1,iTween.Hash(
			"z",16f,
			"time",0.5f,
			"easetype",iTween.EaseType.linear,
			"looptype",iTween.LoopType.pingPong
		));
		iTween.RotateTo(leg1a1,iTween.Hash(
			"z",16f,
			"time",0.5f,
			"easetype",iTween.EaseType.linear,
			"looptype",iTween.LoopType.pingPong
		));
		iTween.RotateTo(leg1b1,iTween.Hash(
			"z",-16f,
			"time",0.5f,
			"easetype",iTween.EaseType.linear,
			"looptype",iTween.LoopType.pingPong
		));
		iTween.MoveTo(kid1_side2,iTween.Hash(
			"x",-5.22f,
			"y",0.97,
			"time",1.5f,
			"islocal",true,
			"easetype",iTween.EaseType.linear
		));
		yield return new WaitForSeconds (1.3f);
		kid1_side2.SetActive (false);
		returnk1.SetActive (true);
		yield return new WaitForSeconds (1.4f);
		returnk1.SetActive (false);
		GameObject.Find ("Gud").GetComponent<ParticleSystem> ().Play ();
		// Once the last child is aboard, the walk sound stops, the doors close and btn1 is shown
		// for the second drive. Update later hides btn1 when that drive passes its cutoff.
		GameObject.Find ("walk").GetComponent<AudioSource> ().Stop ();
		open1.SetActive(false);
		open2.SetActive(false);
		close1.SetActive(true);
		close2.SetActive (true);
		btn1.SetActive (true);
	}
	}
