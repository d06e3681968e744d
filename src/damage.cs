/*
 * Plays one scripted scene in a fixed order. Holding the first drive button scrolls bg1 until the
 * bus shakes, which starts kids_out. The kids walk off and push the bus. Then engine_on,
 * add_diesel, add_water and stop run in turn, and the kids re-board. A second drive ends by
 * revealing the next button, and nextbtn leaves the scene. The pointer handlers and Update share
 * only the GameManager.Instance flags move, stop, move2 and stop2. Each step hides its own button
 * and enables the next one, so the steps can only run in sequence.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class damage : MonoBehaviour {
	public GameObject bus,open1,open2,close2,close1;
	public GameObject kid1,kid1front,hand1,hand2,leg1,leg2,kid1push;
	public GameObject kid2,kid2front,hand2a,hand2b,leg2a,leg2b,kid2push;
	public GameObject btn,btn1,btn2,next;
	public GameObject tyre1,tyre2,tree1,flower1,flower2,flower3,flower4,bg,fan,blue,engine1,meter1,piston,dieselbtn,dieselbottle,level2,level3,waterbtn,waterbottle,water2,water3,engine_off,engine_onbtn,exhaust,kface1,kface2;
	public GameObject kid2back,kid1back;
	int i;
	void Start () {
		// Forces a 3:2 aspect ratio on the main camera whatever the screen shape is.
		Camera.main.aspect = 1.5f;
		// The ping-pong loop pulses btn between its current scale and 1.2 until it is hidden.
		iTween.ScaleTo (btn, iTween.Hash ("x",1.2f,"y",1.2f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		iTween.RotateTo (tree1, iTween.Hash ("z",5f,"speed", 7f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		// The loop type snaps each flower back to its start after every cycle. The different times
		// (1 to 2 seconds) keep the flowers out of step.
		iTween.MoveTo (flower1, iTween.Hash ("y",-1.99f,"time", 1.5f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		iTween.MoveTo (flower2, iTween.Hash ("y",-1.8f,"time", 1f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		iTween.MoveTo (flower3, iTween.Hash ("y",-1.8f,"time", 2f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		iTween.MoveTo (flower4, iTween.Hash ("y",-1.92f,"time", 1f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
	}
	/// <summary>
	/// Pressing sets move so that Update starts driving. Play restarts the bus sound on every
	/// press.
	/// </summary>
	public void OnPointerDown() {
		GameManager.Instance.move = true;
		GameManager.Instance.stop = false;
		GameObject.Find ("bus_sound").GetComponent<AudioSource> ().Play ();
	}
	/// <summary>
	/// Releasing stops the tyre tweens. It also stops bg1, because MoveUpdate only advances while
	/// Update keeps calling it, so the next press resumes from where bg1 stopped.
	/// </summary>
	public void OnPointerUp() {
		GameManager.Instance.move = false;
		GameManager.Instance.stop = true;
		iTween.Stop (tyre1);
		iTween.Stop (tyre2);
	}
	/// <summary>
	/// Same pattern as the first pair, but for the second drive, using move2 and stop2.
	/// </summary>
	public void OnPointerDown1() {
		GameManager.Instance.move2 = true;
		GameManager.Instance.stop2 = false;
		GameObject.Find ("bus_sound").GetComponent<AudioSource> ().Play ();
	}
	public void OnPointerUp1() {
		GameManager.Instance.move2 = false;
		GameManager.Instance.stop2 = true;
		iTween.Stop (tyre1);
		iTween.Stop (tyre2);
	}
	// Update is called once per frame
	void Update () {
	if (GameManager.Instance.move) {			
			// MoveUpdate eases bg1 toward x = -12 on each frame it is called. The trigger below
			// fires at -11, before bg1 reaches that target.
			iTween.MoveUpdate(GameObject.Find("bg1"),iTween.Hash("x",-12f,"time",4.5f,"easetype",iTween.EaseType.linear));
			iTween.RotateBy (tyre1, iTween.Hash ("z",-40f,"speed",150f,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear) );
			iTween.RotateBy (tyre2, iTween.Hash ("z",-40f,"speed",150f,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear) );
			// If bg1 is at x = -11.2 this fires. Clearing move and hiding both buttons makes it
			// fire only once.
			if (GameObject.Find ("bg1").transform.localPosition.x < -11) {
				GameObject.Find ("shout").GetComponent<AudioSource> ().Play ();
				// When the one-second spring shake finishes, oncomplete calls kids_out on this
				// object, which starts the unloading sequence.
				iTween.ShakeRotation (bus, iTween.Hash ("amount", new Vector3 (1, 1, 1), "time", 1f, "islocal", true, "easetype", iTween.EaseType.spring,"oncomplete","kids_out","OnCompleteTarget",this.gameObject));
				iTween.Stop (tyre1);
				iTween.Stop (tyre2);
				GameManager.Instance.move = false;
				btn.SetActive (false);
				btn1.SetActive (false);
			}
		}
		if (GameManager.Instance.move2) {
			// The second drive targets x = -41.5 and stops at -41, using the same pattern as the
			// first drive.
			iTween.MoveUpdate(GameObject.Find("bg1"),iTween.Hash("x",-41.5f,"time",4.5f,"easetype",iTween.EaseType.linear));
			iTween.RotateBy (tyre1, iTween.Hash ("z",-40f,"speed",150f,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear) );
			iTween.RotateBy (tyre2, iTween.Hash ("z",-40f,"speed",150f,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear) );
			if (GameObject.Find ("bg1").transform.localPosition.x < -41) {


				iTween.Stop (tyre1);
				iTween.Stop (tyre2);
				GameManager.Instance.move2 = false;
				btn2.SetActive (false);
				// Slides the next button in to local y -2.6 with an overshoot ease.
				iTween.MoveTo (next, iTween.Hash ("y", -2.6f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeOutBack));

			}
		}
	}

	/// <summary>
	/// kids_out first snaps the limbs to the opposite extreme in 0.1 seconds. After the 0.3-second
	/// wait, each limb ping-pongs to its target. For example, hand1 snaps to -16 and then swings
	/// between -16 and +16 every 0.5 seconds.
	/// </summary>
	IEnumerator rotateKid1() {
		yield return new WaitForSeconds (0.3f);
		iTween.RotateTo (hand1, iTween.Hash ("z",16f,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		iTween.RotateTo (hand2, iTween.Hash ("z",-16f,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		iTween.RotateTo (leg1, iTween.Hash ("z",-16f,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		iTween.RotateTo (leg2, iTween.Hash ("z",16f,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
	}
	/// <summary>
	/// Same walking swing as rotateKid1, but for the second kid's limbs.
	/// </summary>
	IEnumerator rotateKid2() {
		yield return new WaitForSeconds (0.3f);
		iTween.RotateTo (hand2a, iTween.Hash ("z",16f,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		iTween.RotateTo (hand2b, iTween.Hash ("z",-16f,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		iTween.RotateTo (leg2a, iTween.Hash ("z",-16f,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		iTween.RotateTo (leg2b, iTween.Hash ("z",16f,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
	}
	IEnumerator kids_out(){
		// Swaps the door sprites from closed to open.
		close1.SetActive (false);
		close2.SetActive (false);
		open1.SetActive (true);
		open2.SetActive (true);
		// GameObject.Find only returns active objects. That is why waittoenter1 shows the face
		// again through the kface1 field rather than by Find.
		GameObject.Find ("kface1").SetActive (false);
		kid1.SetActive (true);

		iTween.MoveTo (kid1, iTween.Hash ("y",-2.02f,"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (0.5f);
		// Kid1 is swapped for its front-facing sprite at 0.5 seconds, while its one-second drop is
		// still in progress.
		kid1.SetActive (false);
		kid1front.SetActive (true);
		GameObject.Find ("walk").GetComponent<AudioSource> ().Play ();
		iTween.RotateTo (hand1, iTween.Hash ("z",-16f,"time",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo (hand2, iTween.Hash ("z",16f,"time",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo (leg1, iTween.Hash ("z",16f,"time",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo (leg2, iTween.Hash ("z",-16f,"time",0.1f,"easetype",iTween.EaseType.linear));
		StartCoroutine ("rotateKid1");
		yield return new WaitForSeconds (0.6f);
		// The 2.5-second wait below matches this 2.5-second walk, so the pushing pose appears when
		// the walk ends.
		iTween.MoveTo (kid1front, iTween.Hash ("x",-6.11f,"y",0.5,"time",2.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (2.5f);
		kid1front.SetActive (false);
		kid1push.SetActive (true);
		GameObject.Find ("walk").GetComponent<AudioSource> ().Stop ();
		yield return new WaitForSeconds (2.8f);
		GameObject.Find ("kface2").SetActive (false);
		kid2.SetActive (true);

		iTween.MoveTo (kid2, iTween.Hash ("y",-2.02f,"time",1f,"easetype",iTween.EaseType.linear));
		// Kid2 waits 1.5 seconds, so its one-second drop finishes before the sprite swap, unlike
		// kid1.
		yield return new WaitForSeconds (1.5f);
		kid2.SetActive (false);
		kid2front.SetActive (true);
		GameObject.Find ("walk").GetComponent<AudioSource> ().Play ();
		iTween.RotateTo (hand2a, iTween.Hash ("z",-16f,"time",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo (hand2b, iTween.Hash ("z",16f,"time",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo (leg2a, iTween.Hash ("z",16f,"time",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo (leg2b, iTween.Hash ("z",-16f,"time",0.1f,"easetype",iTween.EaseType.linear));
		StartCoroutine ("rotateKid2");
		yield return new WaitForSeconds (1.5f);
		iTween.MoveTo (kid2front, iTween.Hash ("x",-6.11f,"y",0.5,"time",2.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (3f);
		kid2front.SetActive (false);
		kid2push.SetActive (true);
		GameObject.Find ("walk").GetComponent<AudioSource> ().Stop ();
		// Both kids now push. bg1 moves to x = -27 over 6.5 seconds while the tyres and the
		// pushers' legs move.
		iTween.MoveTo(GameObject.Find("bg1"),iTween.Hash("x",-27f,"time",6.5f,"easetype",iTween.EaseType.linear));
		iTween.RotateBy (tyre1, iTween.Hash ("z",-40f,"speed",150f,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear) );
		iTween.RotateBy (tyre2, iTween.Hash ("z",-40f,"speed",150f,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear) );
		GameObject.Find ("walk").GetComponent<AudioSource> ().Play ();
		iTween.RotateTo (GameObject.Find ("legra"), iTween.Hash ("z",16f,"time",1.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong) );
		iTween.RotateTo (GameObject.Find ("legrb"), iTween.Hash ("z",-16f,"time",1.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong) );
		iTween.RotateTo (GameObject.Find ("legsa"), iTween.Hash ("z",16f,"time",2f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong) );
		iTween.RotateTo (GameObject.Find ("legsb"), iTween.Hash ("z",-16f,"time",2f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong) );
		// This 6.6-second wait is just longer than the 6.5-second move, so bg1 has arrived before
		// the tyres stop.
		yield return new WaitForSeconds (6.6f);
		iTween.Stop (tyre2);
		iTween.Stop (tyre1);
		GameObject.Find ("snow").GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds (1f);
		// Grows bg to unit scale and shows engine_onbtn pulsing. engine_off stays non-interactable
		// until delay1 enables it.
		iTween.ScaleTo (bg, iTween.Hash ("x",1f,"y",1f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		engine_onbtn.SetActive (true);
		iTween.ScaleTo (engine_onbtn, iTween.Hash ("x",0.8f,"y",0.8f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		engine_off.SetActive (true);
		engine_off.GetComponent<Button> ().interactable = false;	
	}
	/// <summary>
	/// Plays the engine sound and disables its own button so it runs only once. It starts dust, the
	/// fan (speed 800) and the other spinners, and turns meter1 to z = 50. It shows dieselbtn but
	/// leaves waterbtn disabled until delay finishes.
	/// </summary>
	public void engine_on() {
		GameObject.Find ("engine_sound").GetComponent<AudioSource> ().Play ();
		iTween.ScaleTo (engine_onbtn, iTween.Hash ("x",0.5f,"y",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		engine_onbtn.GetComponent<Button> ().interactable = false;
		GameObject.Find ("dust").GetComponent<ParticleSystem> ().Play ();
		iTween.RotateBy (fan, iTween.Hash ("z",-70f,"speed",800f,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear) );
		iTween.RotateBy (engine1, iTween.Hash ("z",-40f,"speed",150f,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear) );
		iTween.RotateBy (blue, iTween.Hash ("z",-40f,"speed",150f,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear) );
		iTween.RotateTo(meter1,iTween.Hash ("z",50f,"speed",5f,"easetype",iTween.EaseType.linear));
		piston.GetComponent<Animator> ().enabled = true;
		dieselbtn.SetActive (true);
		iTween.ScaleTo (dieselbtn, iTween.Hash ("x",1.2f,"y",1.2f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		waterbtn.SetActive (true);
		waterbtn.GetComponent<Button> ().interactable = false;
		// The negative x keeps exhaust mirrored while it pulses by 10%. stop returns it to (-1,
		// 1).
		iTween.ScaleTo (exhaust, iTween.Hash ("x",-1.1f,"y",1.1f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	}
	public void add_diesel() {
		// Hiding the button makes the diesel step a one-time action.
		dieselbtn.SetActive (false);
		dieselbottle.SetActive (true);
		StartCoroutine ("delay");
	}
	/// <summary>
	/// The refill timeline runs as follows. It waits 0.5 seconds, starts the pour sound and shows
	/// level2. At 1.5 seconds it shows level3. At 3 seconds it hides the bottle and enables
	/// waterbtn, which lets the water step begin.
	/// </summary>
	IEnumerator delay() {
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("pour").GetComponent<AudioSource> ().Play ();
		level2.SetActive (true);
		yield return new WaitForSeconds (1f);
		level3.SetActive (true);
		yield return new WaitForSeconds (1.5f);
		dieselbottle.SetActive (false);
		waterbtn.GetComponent<Button> ().interactable = true;
		iTween.ScaleTo (waterbtn, iTween.Hash ("x",1.2f,"y",1.2f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	}
	/// <summary>
	/// Mirrors add_diesel for the water step.
	/// </summary>
	public void add_water() {
		waterbtn.SetActive (false);
		waterbottle.SetActive (true);
		StartCoroutine ("delay1");
	}
	/// <summary>
	/// Follows the same three-second timeline as delay. At the end it makes engine_off
	/// interactable, which completes the refills.
	/// </summary>
	IEnumerator delay1() {
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("pour").GetComponent<AudioSource> ().Play ();
		water2.SetActive (true);
		yield return new WaitForSeconds (1f);
		water3.SetActive (true);
		yield return new WaitForSeconds (1.5f);
		waterbottle.SetActive (false);
		engine_off.GetComponent<Button> ().interactable = true;
	}
	/// <summary>
	/// Undoes what engine_on started. It stops the sound, dust and spinners, sets legsa and legsb
	/// to z = 0, returns meter1 to 0, turns off the piston Animator and hides the panel objects.
	/// Then it starts kid2's walk back.
	/// </summary>
	public void stop() {
		GameObject.Find ("engine_sound").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("dust").GetComponent<ParticleSystem> ().Stop ();
		iTween.RotateTo (GameObject.Find ("legsa"), iTween.Hash ("z",0f,"time",0.1f,"easetype",iTween.EaseType.linear) );
		iTween.RotateTo (GameObject.Find ("legsb"), iTween.Hash ("z",-0f,"time",0.1f,"easetype",iTween.EaseType.linear) );
		iTween.Stop (fan);
		iTween.Stop (engine1);
		iTween.Stop (blue);
		iTween.RotateTo(meter1,iTween.Hash ("z",0f,"speed",5f,"easetype",iTween.EaseType.linear));
		piston.GetComponent<Animator> ().enabled = false;
		dieselbtn.SetActive (false);
		waterbtn.SetActive (false);
		bg.SetActive (false);
		engine_onbtn.SetActive (false);
		engine_off.SetActive (false);
		iTween.ScaleTo (exhaust, iTween.Hash ("x",-1f,"y",1f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		kid2push.SetActive (false);
		// The x scale of -1 flips kid2front so it faces the other way. Over 0.2 seconds it is then
		// placed at local x -2.81.
		iTween.ScaleTo (kid2front, iTween.Hash ("x",-1f,"time",0.1f,"islocal",true,"easetype",iTween.EaseType.linear));
		kid2front.SetActive (true);
		iTween.MoveTo (kid2front, iTween.Hash ("x",-2.81f,"y",0.5f,"time",0.2f,"islocal",true,"easetype",iTween.EaseType.linear));
		StartCoroutine ("waittoenter1");
	}
	/// <summary>
	/// The first 0.4-second wait lets the 0.2-second placement in stop finish. Each kid walks to x
	/// = 3.62 in 3.5 seconds, then shows its back sprite for 3.6 seconds before it disappears with
	/// the Gud particles. Kid2 boards first, then kid1.
	/// </summary>
	IEnumerator waittoenter1() {
		yield return new WaitForSeconds (0.4f);
		GameObject.Find ("walk").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo (kid2front, iTween.Hash ("x",3.62f,"y",0.5f,"time",3.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (3.6f);
		kid2front.SetActive (false);
		kid2back.SetActive (true);
		yield return new WaitForSeconds (3.6f);
		kid2back.SetActive (false);
		GameObject.Find ("Gud").GetComponent<ParticleSystem> ().Play ();
		kface2.SetActive (true);
		kid1push.SetActive (false);
		iTween.ScaleTo (kid1front, iTween.Hash ("x",-1f,"time",0.1f,"islocal",true,"easetype",iTween.EaseType.linear));
		kid1front.SetActive (true);
		iTween.MoveTo (kid1front, iTween.Hash ("x",-2.81f,"y",0.5f,"time",0.2f,"islocal",true,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (0.4f);
		GameObject.Find ("walk").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo (kid1front, iTween.Hash ("x",3.62f,"y",0.5f,"time",3.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (3.6f);
		kid1front.SetActive (false);
		kid1back.SetActive (true);
		yield return new WaitForSeconds (3.6f);
		kid1back.SetActive (false);
		GameObject.Find ("Gud").GetComponent<ParticleSystem> ().Play ();
		kface1.SetActive (true);
		// Closes the doors again and shows btn2 pulsing, which enables the second drive in Update.
		close1.SetActive (true);
		close2.SetActive (true);
		open1.SetActive (false);
		open2.SetActive (false);
		btn2.SetActive (true);
		iTween.ScaleTo (btn2, iTween.Hash ("x",1.2f,"y",1.2f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	}
	/// <summary>
	/// Advances the unlock only when the level just played is the highest one unlocked. For
	/// example, with level 3 and level_info 3, level_info becomes 4. With level 2 and level_info 3,
	/// nothing changes. Missing keys read as 0, so 0 == 0 sets level_info to 1.
	/// </summary>
	public void nextbtn() {
		if (PlayerPrefs.GetInt ("level") == PlayerPrefs.GetInt ("level_info")) {
			PlayerPrefs.SetInt ("level_info", PlayerPrefs.GetInt ("level_info") + 1);
		}
		// Loads the scene at build index 1.
		Application.LoadLevel (1);

		DorbeVan.ShowInterstitial();

	}
}
