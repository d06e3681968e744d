/*
 * Plays a chained, timed cut-scene each time a kid's leg hits a matching stone, then arms the next
 * stone and leg, ending with a bus driving off. The same script sits on each stone, and
 * OnCollisionEnter picks one of four stages by the names of this object and the other collider:
 * stone5/kid1leg, stone6/kid2leg, stone4/kid3leg, stone3/kid4leg. The GameManager.Instance flags
 * s1 to s4 gate the stages: a stage runs only while its flag is false, and stages one to three set
 * their own flag true at the end and clear the next one. Timing comes from WaitForSeconds pauses
 * between iTween tweens, and the rotateKid coroutines start the looping limb swings. Many objects
 * are looked up by name with GameObject.Find, which finds only active objects, so each named
 * object must exist and be active when its line runs.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Holds the scene references each stage toggles and tweens; all are assigned in the Inspector and
/// are not checked for null.
/// </summary>
public class stone_collider : MonoBehaviour {

	/// <summary>
	/// Bus wheels, spun endlessly only in the last stage.
	/// </summary>
	public GameObject tyre1,tyre2;
	//kid1 anim
	public GameObject kid1back,kid1front,hand1,hand2,leg1,leg2,kid1,kid1btn;
	//kid2 anim
	public GameObject kid2back,kid2front,hand2a,hand2b,leg2a,leg2b,hand2a1,hand2b1,leg2a1,leg2b1,
	kid2,kid2a,kid2btn,kface1,kface2;
	//kid3anim
	public GameObject kid3back,kid3front,hand3a,hand3b,leg3a,leg3b,hand3a1,hand3b1,leg3a1,leg3b1,
	kid3,kid3a,kid3btn,kface3;
	//kid4 anim
	public GameObject kid4back,kid4front,hand4a,hand4b,leg4a,leg4b,hand4a1,hand4b1,leg4a1,leg4b1,
	kid4,kid4a,kid4btn,kface4,open1,open2,close2,close1,next;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Unity runs this collision message as a coroutine, so one hit drives a whole sequence of
	/// about ten seconds. The gate flag is set only at the end of a stage, so turning off both
	/// colliders at the start is what keeps a second contact from starting an overlapping run.
	/// </summary>
	IEnumerator OnCollisionEnter(Collision col){
		// Stage one: stone5 kicked by kid1's leg.
		if (gameObject.transform.name == "stone5" && col.transform.name == "kid1leg") {
			if (!GameManager.Instance.s1) {
				GameObject.Find("p").GetComponent <ParticleSystem>().Play();
					// Finds the object by its scene name, which need not be the hand2 field. It is
					// hidden for the whole sequence and shown again at a fixed local position once
					// the next stone is armed.
					GameObject.Find("hand2").GetComponent <SpriteRenderer>().enabled=false;
					gameObject.GetComponent<BoxCollider>().enabled=false;
					col.gameObject.GetComponent<BoxCollider>().enabled=false;	
					// The stone spins by -40 degrees on z at speed 100 while it slides to local x
					// -29.74 over 2.5 s, and the kicking leg turns back to z 0.
					iTween.RotateBy(gameObject,iTween.Hash("z",-40f,"speed",100f,"easetype",iTween.EaseType.linear));
					iTween.MoveTo(gameObject,iTween.Hash("x",-29.74f,"time",2.5f,"islocal",true,"easetype",iTween.EaseType.linear));
					iTween.RotateTo(col.gameObject,iTween.Hash("z",0f,"easetype",iTween.EaseType.linear));
					// Pauses in stage one add up to 0.5+0.6+1.7+1.5+2+0.5+0.5+3 = 10.3 s before
					// stone6 and kid2leg are armed.
					yield return new WaitForSeconds(0.5f);
					kid1front.SetActive(false);
					kid1back.SetActive(true);
					yield return new WaitForSeconds(0.6f);
					GameObject.Find("walk").GetComponent<AudioSource>().Play();
					// Sets the limbs to ±16 degrees in 0.1 s. rotateKid1 then swings them to the
					// opposite side in a loop, so the swing spans -16 to 16.
					iTween.RotateTo(hand1,iTween.Hash("z",-16f,"time",0.1f,"easetype",iTween.EaseType.linear));
					iTween.RotateTo(hand2,iTween.Hash("z",16f,"time",0.1f,"easetype",iTween.EaseType.linear));
					iTween.RotateTo(leg1,iTween.Hash("z",16f,"time",0.1f,"easetype",iTween.EaseType.linear));
					iTween.RotateTo(leg2,iTween.Hash("z",-16f,"time",0.1f,"easetype",iTween.EaseType.linear));
					StartCoroutine (rotateKid1 ());
					// The move lasts 2.5 s, but kid1back is hidden after 1.7 s, so it is swapped
					// out before reaching (-2.2, 1.14).
					iTween.MoveTo (kid1back, iTween.Hash ("x", -2.2f,"y",1.14f, "time", 2.5f, "islocal", true, "easetype", iTween.EaseType.linear));
					yield return new WaitForSeconds (1.7f);
					kid1back.SetActive (false);
					// A separate kid1 object takes over and drops to local y -0.63 over 1 s.
					kid1.SetActive (true);
					iTween.MoveTo (kid1, iTween.Hash ("y", -0.63f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
					GameObject.Find("walk").GetComponent<AudioSource>().Stop();
					yield return new WaitForSeconds(1.5f);
					kid1.SetActive(false);
					GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
					// Shows this kid's face and hides its button after the walk-off.
					kface1.SetActive(true);
					kid1btn.SetActive(false);
					yield return new WaitForSeconds(2f);
					// Hides kface2 while kid2 enters. Unlike the other moves, this MoveTo has no
					// islocal.
					kface2.SetActive(false);
					kid2.SetActive(true);
					iTween.MoveTo (kid2, iTween.Hash ("y", -2.02f, "time", 1f,  "easetype", iTween.EaseType.linear));
					yield return new WaitForSeconds(0.5f);
					// After 0.5 s the entering kid2 is swapped for kid2front, which does the
					// walking.
					kid2.SetActive(false);
					kid2front.SetActive(true);
					kid2btn.SetActive(true);
					GameObject.Find("walk").GetComponent<AudioSource>().Play();
					iTween.RotateTo(hand2a,iTween.Hash("z",-16f,"time",0.1f,"easetype",iTween.EaseType.linear));
					iTween.RotateTo(hand2b,iTween.Hash("z",16f,"time",0.1f,"easetype",iTween.EaseType.linear));
					iTween.RotateTo(leg2a,iTween.Hash("z",16f,"time",0.1f,"easetype",iTween.EaseType.linear));
					iTween.RotateTo(leg2b,iTween.Hash("z",-16f,"time",0.1f,"easetype",iTween.EaseType.linear));
					StartCoroutine (rotateKid2 ());
					yield return new WaitForSeconds(0.5f);
					// Moves to local (4.5, 1.04) over 2.5 s. The 3 s wait that follows lets it
					// finish before the limbs are reset.
					iTween.MoveTo (kid2front, iTween.Hash ("x", 4.5f,"y",1.04f, "time", 2.5f, "islocal", true, "easetype", iTween.EaseType.linear));
					yield return new WaitForSeconds(3f);
					GameObject.Find("walk").GetComponent<AudioSource>().Stop();
					// Turns kid2's front limbs back toward z 0 once the walk stops.
					iTween.RotateTo(hand2a,iTween.Hash("z",0f,"easetype",iTween.EaseType.linear));
					iTween.RotateTo(hand2b,iTween.Hash("z",0f,"easetype",iTween.EaseType.linear));
					iTween.RotateTo(leg2a,iTween.Hash("z",0f,"easetype",iTween.EaseType.linear));
					iTween.RotateTo(leg2b,iTween.Hash("z",0f,"easetype",iTween.EaseType.linear));
					// Arms stage two: stone6 gets a collider and kid2leg's collider is turned back
					// on.
					GameObject.Find("stone6").AddComponent<BoxCollider>();
					GameObject.Find("kid2leg").GetComponent<BoxCollider>().enabled=true;
					GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled=true;
					// Puts hand2 back at local (2.9, 0.52), the same spot every stage uses.
					GameObject.Find("hand2").transform.localPosition=new Vector2(2.9f,0.52f);
					// Marks stage one done and opens stage two.
					GameManager.Instance.s1 = true;
					GameManager.Instance.s2 = false;
				}
			}
		// Stage two: stone6 kicked by kid2's leg. It runs in the same order as stage one, with a
		// different back walk.
		if (gameObject.transform.name == "stone6" && col.transform.name == "kid2leg") {
			if (!GameManager.Instance.s2) {
				Debug.Log ("collided2");
				// Each stage plays its own particle object (p, p1, p2, p3).
				GameObject.Find("p1").GetComponent <ParticleSystem>().Play();
				GameObject.Find("hand2").GetComponent <SpriteRenderer>().enabled=false;
					gameObject.GetComponent<BoxCollider>().enabled=false;
					col.gameObject.GetComponent<BoxCollider>().enabled=false;	
					iTween.RotateBy(gameObject,iTween.Hash("z",-40f,"speed",100f,"easetype",iTween.EaseType.linear));
					iTween.MoveTo(gameObject,iTween.Hash("x",-29.74f,"time",2.5f,"islocal",true,"easetype",iTween.EaseType.linear));
					iTween.RotateTo(col.gameObject,iTween.Hash("z",0f,"easetype",iTween.EaseType.linear));
					yield return new WaitForSeconds(0.5f);
					kid2front.SetActive(false);
					kid2back.SetActive(true);
					yield return new WaitForSeconds(1f);
					//back anim
					GameObject.Find("walk").GetComponent<AudioSource>().Play();
					// The back-view limbs start a 0.5 s ping-pong right away, with no 0.1 s preset
					// and no delayed coroutine.
					iTween.RotateTo(hand2a1,iTween.Hash("z",-16f,"time",.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
					iTween.RotateTo(hand2b1,iTween.Hash("z",16f,"time",.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
					iTween.RotateTo(leg2a1,iTween.Hash("z",16f,"time",.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
					iTween.RotateTo(leg2b1,iTween.Hash("z",-16f,"time",.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
					iTween.MoveTo (kid2back, iTween.Hash ("x", -2.2f,"y",1.14f, "time", 2.5f, "islocal", true, "easetype", iTween.EaseType.linear));
					// Waits 2 s, shorter than the 2.5 s move, so kid2back is hidden before
					// reaching (-2.2, 1.14).
					yield return new WaitForSeconds (2f);	
					kid2back.SetActive(false);
					kid2a.SetActive (true);
					// kid2a is shown here, while this MoveTo targets kid2.
					iTween.MoveTo (kid2, iTween.Hash ("y", -0.63f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));

					yield return new WaitForSeconds(1.5f);
					kid2a.SetActive(false);
					GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
					kface2.SetActive(true);
					// Hides kface3 and brings kid3 straight in, with no 2 s pause as in stage one.
					kface3.SetActive(false);
					kid3.SetActive(true);
						iTween.MoveTo (kid3, iTween.Hash ("y", -2.02f, "time", 1f, "easetype", iTween.EaseType.linear));
					yield return new WaitForSeconds(.5f);
					kid3.SetActive(false);
					kid3front.SetActive(true);
					kid3btn.SetActive(true);
					GameObject.Find("walk").GetComponent<AudioSource>().Play();
					iTween.RotateTo(hand3a,iTween.Hash("z",-16f,"time",0.1f,"easetype",iTween.EaseType.linear));
					iTween.RotateTo(hand3b,iTween.Hash("z",16f,"time",0.1f,"easetype",iTween.EaseType.linear));
					iTween.RotateTo(leg3a,iTween.Hash("z",16f,"time",0.1f,"easetype",iTween.EaseType.linear));
					iTween.RotateTo(leg3b,iTween.Hash("z",-16f,"time",0.1f,"easetype",iTween.EaseType.linear));
					StartCoroutine (rotateKid3 ());
					// Waits 1 s here, not 0.5 s as in stage one, before kid3front starts moving.
					yield return new WaitForSeconds(1f);
					iTween.MoveTo (kid3front, iTween.Hash ("x", 4.5f,"y",1.04f, "time", 2.5f, "islocal", true, "easetype", iTween.EaseType.linear));
					
					yield return new WaitForSeconds(3f);
					GameObject.Find("walk").GetComponent<AudioSource>().Stop();
					iTween.RotateTo(hand3a,iTween.Hash("z",0f,"easetype",iTween.EaseType.linear));
					iTween.RotateTo(hand3b,iTween.Hash("z",0f,"easetype",iTween.EaseType.linear));
					iTween.RotateTo(leg3a,iTween.Hash("z",0f,"easetype",iTween.EaseType.linear));
					iTween.RotateTo(leg3b,iTween.Hash("z",0f,"easetype",iTween.EaseType.linear));
					// Arms stage three: stone4 gets a collider and kid3leg's collider is turned
					// back on.
					GameObject.Find("stone4").AddComponent<BoxCollider>();
					GameObject.Find("kid3leg").GetComponent<BoxCollider>().enabled=true;
					// A 0.01 s tween snaps stone4 almost at once to local (-10, -2.27).
					iTween.MoveTo (GameObject.Find("stone4"), iTween.Hash ("x", -10f,"y",-2.27f, "time", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
					// Marks stage two done and opens stage three.
					GameManager.Instance.s2 = true;
					GameManager.Instance.s3 = false;
				GameObject.Find("hand2").GetComponent <SpriteRenderer>().enabled=true;
				GameObject.Find("hand2").transform.localPosition=new Vector2(2.9f,0.52f);
				}
			}
		// Stage three: stone4 kicked by kid3's leg.
		if (gameObject.transform.name == "stone4" && col.transform.name == "kid3leg") {
			if (!GameManager.Instance.s3) {
				GameObject.Find("p2").GetComponent <ParticleSystem>().Play();
				GameObject.Find("hand2").GetComponent <SpriteRenderer>().enabled=false;
					Debug.Log ("collided3");
					gameObject.GetComponent<BoxCollider>().enabled=false;
					col.gameObject.GetComponent<BoxCollider>().enabled=false;	
					iTween.RotateBy(gameObject,iTween.Hash("z",-40f,"speed",100f,"easetype",iTween.EaseType.linear));
					iTween.MoveTo(gameObject,iTween.Hash("x",-29.74f,"time",2.5f,"islocal",true,"easetype",iTween.EaseType.linear));
					iTween.RotateTo(col.gameObject,iTween.Hash("z",0f,"easetype",iTween.EaseType.linear));
					yield return new WaitForSeconds(0.5f);
					// Runs after 0.5 s while the slide tween is still going. Setting isKinematic
					// stops physics from moving the stone, leaving only the tweens.
					GameObject.Find("stone4").GetComponent<Rigidbody>().isKinematic = true;
					kid3front.SetActive(false);
					kid3back.SetActive(true);
					yield return new WaitForSeconds(1f);

					//back anim
					GameObject.Find("walk").GetComponent<AudioSource>().Play();
					// The back walk for kid3 uses the separate limb set, with a 0.5 s ping-pong.
					iTween.RotateTo(hand3a1,iTween.Hash("z",-16f,"time",.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
					iTween.RotateTo(hand3b1,iTween.Hash("z",16f,"time",.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
					iTween.RotateTo(leg3a1,iTween.Hash("z",16f,"time",.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
					iTween.RotateTo(leg3b1,iTween.Hash("z",-16f,"time",.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
					iTween.MoveTo (kid3back, iTween.Hash ("x", -2.2f,"y",1.14f, "time", 2.5f, "islocal", true, "easetype", iTween.EaseType.linear));
					yield return new WaitForSeconds (2f);	
					kid3back.SetActive(false);
					kid3a.SetActive (true);
					// kid3a is shown and the MoveTo targets kid3, matching the pattern of stage
					// two.
					iTween.MoveTo (kid3, iTween.Hash ("y", -0.63f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
		
					yield return new WaitForSeconds(1.5f);
					kid3a.SetActive(false);
					GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
					kface3.SetActive(true);
					// A 2 s pause after kid3's face appears, then kface4 is hidden and kid4 comes
					// in.
					yield return new WaitForSeconds(2f);
					kface4.SetActive(false);
					kid4.SetActive(true);
					iTween.MoveTo (kid4, iTween.Hash ("y", -2.02f, "time", 1f, "easetype", iTween.EaseType.linear));
					yield return new WaitForSeconds(.5f);
					kid4.SetActive(false);
					kid4front.SetActive(true);
					kid4btn.SetActive(true);
					GameObject.Find("walk").GetComponent<AudioSource>().Play();
					iTween.RotateTo(hand4a,iTween.Hash("z",-16f,"time",0.1f,"easetype",iTween.EaseType.linear));
					iTween.RotateTo(hand4b,iTween.Hash("z",16f,"time",0.1f,"easetype",iTween.EaseType.linear));
					iTween.RotateTo(leg4a,iTween.Hash("z",16f,"time",0.1f,"easetype",iTween.EaseType.linear));
					iTween.RotateTo(leg4b,iTween.Hash("z",-16f,"time",0.1f,"easetype",iTween.EaseType.linear));
					// Starts the looping swing 0.3 s after the 0.1 s preset rotations above.
					StartCoroutine (rotateKid4 ());
					
					yield return new WaitForSeconds(1f);
					iTween.MoveTo (kid4front, iTween.Hash ("x", 4.5f,"y",1.04f, "time", 2.5f, "islocal", true, "easetype", iTween.EaseType.linear));
					
					yield return new WaitForSeconds(3f);
					GameObject.Find("walk").GetComponent<AudioSource>().Stop();
					iTween.RotateTo(hand4a,iTween.Hash("z",0f,"easetype",iTween.EaseType.linear));
					iTween.RotateTo(hand4b,iTween.Hash("z",0f,"easetype",iTween.EaseType.linear));
					iTween.RotateTo(leg4a,iTween.Hash("z",0f,"easetype",iTween.EaseType.linear));
					iTween.RotateTo(leg4b,iTween.Hash("z",0f,"easetype",iTween.EaseType.linear));
					// Arms stage four: stone3 gets a collider, kid4leg's collider is turned back
					// on, and stone3 is snapped to local (-10, -2.27).
					GameObject.Find("stone3").AddComponent<BoxCollider>();
					GameObject.Find("kid4leg").GetComponent<BoxCollider>().enabled=true;
					iTween.MoveTo (GameObject.Find("stone3"), iTween.Hash ("x", -10f,"y",-2.27f, "time", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
					// Marks stage three done and opens stage four.
					GameManager.Instance.s3 = true;
					GameManager.Instance.s4 = false;
				GameObject.Find("hand2").GetComponent <SpriteRenderer>().enabled=true;
				GameObject.Find("hand2").transform.localPosition=new Vector2(2.9f,0.52f);
				}
			}
		// Stage four: stone3 kicked by kid4's leg. It finishes the scene and does not set s4.
		if (gameObject.transform.name == "stone3" && col.transform.name == "kid4leg") {
			if (!GameManager.Instance.s4) {
				GameObject.Find("p3").GetComponent <ParticleSystem>().Play();
				GameObject.Find("hand2").GetComponent <SpriteRenderer>().enabled=false;
					Debug.Log ("collided4");
					gameObject.GetComponent<BoxCollider>().enabled=false;
					col.gameObject.GetComponent<BoxCollider>().enabled=false;	
					iTween.RotateBy(gameObject,iTween.Hash("z",-40f,"speed",100f,"easetype",iTween.EaseType.linear));
					iTween.MoveTo(gameObject,iTween.Hash("x",-29.74f,"time",2.5f,"islocal",true,"easetype",iTween.EaseType.linear));
					iTween.RotateTo(col.gameObject,iTween.Hash("z",0f,"easetype",iTween.EaseType.linear));
					yield return new WaitForSeconds(0.5f);
					// Makes stone3 kinematic after 0.5 s, as stage three does with stone4.
					GameObject.Find("stone3").GetComponent<Rigidbody>().isKinematic = true;
					kid4front.SetActive(false);
					kid4back.SetActive(true);
					yield return new WaitForSeconds(1f);

					//back anim
					GameObject.Find("walk").GetComponent<AudioSource>().Play();
					iTween.RotateTo(hand4a1,iTween.Hash("z",-16f,"time",.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
					iTween.RotateTo(hand4b1,iTween.Hash("z",16f,"time",.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
					iTween.RotateTo(leg4a1,iTween.Hash("z",16f,"time",.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
					iTween.RotateTo(leg4b1,iTween.Hash("z",-16f,"time",.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
					iTween.MoveTo (kid4back, iTween.Hash ("x", -2.2f,"y",1.14f, "time", 2.5f, "islocal", true, "easetype", iTween.EaseType.linear));
					// Waits 3 s, longer than the 2.5 s back-walk move, so kid4back reaches (-2.2,
					// 1.14) before it is hidden.
					yield return new WaitForSeconds (3f);	
					kid4back.SetActive(false);GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
					kid4a.SetActive (true);
					iTween.MoveTo (kid4, iTween.Hash ("y", -0.63f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
					// Find returns only active objects, so stone1 and stone2 must still be active
					// here or the call fails on a null result.
					GameObject.Find("stone1").SetActive(false);
					GameObject.Find("stone2").SetActive(false);
					yield return new WaitForSeconds(3f);
					kid4a.SetActive(false);
					kface4.SetActive(true);
					// Swaps the open pair for the closed pair and plays the door sound.
					open1.SetActive(false);
					open2.SetActive(false);
					GameObject.Find("door_s").GetComponent<AudioSource>().Play();
					close1.SetActive(true);
					close2.SetActive(true);
					GameObject.Find("bus_sound").GetComponent<AudioSource>().Play();
					// The bus slides to local x 33 over 4 s while both tyres turn -40 degrees at
					// speed 150 in an endless loop.
					iTween.MoveTo(GameObject.Find("bus"),iTween.Hash("x", 33f,"time",4f,"islocal",true,"easetype",iTween.EaseType.linear));
					iTween.RotateBy(tyre1,iTween.Hash("z",-40f,"speed",150f,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
					iTween.RotateBy(tyre2,iTween.Hash("z",-40f,"speed",150f,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
					// The next object drops to local y -2.61 over 1 s with easeOutBack, so it
					// overshoots slightly before settling.
					iTween.MoveTo(next,iTween.Hash("y",-2.61f,"time",1f,"islocal",true,"easetype",iTween.EaseType.easeOutBack));
			}
		}
	}
	//kid 1
	IEnumerator rotateKid1(){
		// The 0.3 s wait lets the caller's 0.1 s preset rotations finish first. Each limb then
		// ping-pongs to the opposite angle over 0.5 s, for example hand1 goes from -16 to 16 and
		// back in 1 s.
		yield return new WaitForSeconds(0.3f);
		iTween.RotateTo(hand1,iTween.Hash("z",16f,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(hand2,iTween.Hash("z",-16f,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(leg1,iTween.Hash("z",-16f,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(leg2,iTween.Hash("z",16f,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
	}
	//kid2
	IEnumerator rotateKid2(){
		// Same timing as rotateKid1, for kid2's front-view limbs, which are reset to 0 by the
		// caller after the walk.
		yield return new WaitForSeconds(0.3f);
		iTween.RotateTo(hand2a,iTween.Hash("z",16f,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(hand2b,iTween.Hash("z",-16f,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(leg2a,iTween.Hash("z",-16f,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(leg2b,iTween.Hash("z",16f,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
	}
	//kid3
	IEnumerator rotateKid3(){
		// Same swing for kid3's front limbs. The caller waits 1 s before moving kid3front, so the
		// swing starts while kid3 is still in place.
		yield return new WaitForSeconds(0.3f);
		iTween.RotateTo(hand3a,iTween.Hash("z",16f,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(hand3b,iTween.Hash("z",-16f,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(leg3a,iTween.Hash("z",-16f,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(leg3b,iTween.Hash("z",16f,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
	}
	//kid4animation
	IEnumerator rotateKid4(){
		// Same swing for kid4's front limbs, reset to 0 by the caller after the 3 s wait.
		yield return new WaitForSeconds(0.3f);
		iTween.RotateTo(hand4a,iTween.Hash("z",16f,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(hand4b,iTween.Hash("z",-16f,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(leg4a,iTween.Hash("z",-16f,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(leg4b,iTween.Hash("z",16f,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
	}
	}
