/*
 * Runs one scripted scene from start to finish. The ship is filled while the needle swings, the
 * four kids walk to their spots one after another, the ship climbs while the backdrop sprites grow
 * more opaque, and then button handlers tilt the net while objects named bird, gul and black loop
 * across the sky. Start sets the camera and the GameManager flags. fill_air, fly_inair, the move
 * handlers and nextscene are public entry points. The two coroutines those entry points start move
 * through fixed waits and through iTween OnComplete callbacks that are named as strings. Most
 * scene objects are looked up with GameObject.Find on each use rather than kept in fields, so
 * those objects must be active when looked up, or Find returns null and the following GetComponent
 * call throws.
 */
using Random=UnityEngine.Random;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class fly : MonoBehaviour
{
	/// <summary>
	/// cloud starts looping in Start, while cloud1 to cloud8 start their loops only at the end of
	/// inair. These inspector references are separate from the objects that fly_inair and inair
	/// look up by the names "cloud1" to "cloud5", and they need not be the same objects.
	/// </summary>
	public GameObject cloud;
	public GameObject cloud1;
	public GameObject cloud2;
	public GameObject cloud3;
	public GameObject cloud4;
	public GameObject cloud5;
	public GameObject cloud6;
	public GameObject cloud7;
	public GameObject cloud8;
	/// <summary>
	/// fill_air swings needle. filling runs ship's animator, fly_inair and inair move ship, and
	/// several move handlers shake it. filling hides pump once the ship's animator is switched off.
	/// </summary>
	public GameObject needle;
	public GameObject ship;
	public GameObject pump;
	/// <summary>
	/// fill_air hides btn1 and fly_inair hides btn2, so a hidden button cannot start its sequence
	/// again.
	/// </summary>
	public GameObject btn1;
	public GameObject btn2;
	/// <summary>
	/// Every move handler rotates net1, and several of them also switch its BoxCollider on.
	/// </summary>
	public GameObject net1;
	public GameObject move_l;
	public GameObject move_r;
	public GameObject move_l1;
	public GameObject move_r1;
	/// <summary>
	/// kid1 to kid4 walk to their spots during filling and become children of ship in fly_inair.
	/// </summary>
	public GameObject kid1;
	public GameObject kid2;
	public GameObject kid3;
	public GameObject kid4;
	/// <summary>
	/// Nothing here does anything to gul, bird2 or black1 except enable their BoxCollider, in
	/// moveleft1, moveright3 and moveright2.
	/// </summary>
	public GameObject gul;
	public GameObject bird2;
	public GameObject black1;
	
	private void Start (){
		// Fixes the main camera at a 3:2 width-to-height ratio whatever the window shape, so the
		// fixed local coordinates in the tweens below are framed the same way on every screen.
		Camera.main.aspect = 1.5f;
		
		// Resets the shared GameManager flags for this scene: c1 is cleared and c2 to c4 are set.
		// Later, moveleft1, moveleft2 and moveleft3 each clear one of c2, c3 and c4.
		GameManager.Instance.c1 = false;
		GameManager.Instance.c2 = true;
		GameManager.Instance.c3 = true;
		GameManager.Instance.c4 = true;
		
		// With LoopType.loop, iTween jumps the cloud back to its starting position after each 5 s
		// pass to local x -8.17, which gives an endless linear drift.
		iTween.MoveTo (cloud, iTween.Hash ("x", -8.17f, "time", 5, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
	}
	private void Update (){}
	
	/// <summary>
	/// Starts the fill sequence. The needle swings to z -50 and back forever, as a pingPong at 100
	/// degrees per second, btn1 is hidden, and filling runs the rest of the timeline.
	/// </summary>
	public void fill_air (){
		GameObject.Find ("air").GetComponent <AudioSource>().Play ();
		
		iTween.RotateTo (needle,iTween.Hash ("z", -50,"speed",100,"looptype", iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		btn1.SetActive (false);
		// The coroutine is started by its method name as a string, so renaming filling breaks this
		// call only at run time and not at compile time.
		StartCoroutine ("filling");
	}
	
	/// <summary>
	/// Runs the fill-and-walk timeline on fixed waits. The air sound plays again at 1 s, the ship's
	/// Animator runs from 1 s to 5.2 s, the pump is hidden at 5.2 s, and the kids set off at 9.2,
	/// 13.8, 18.4 and 23.0 s. Each 4.6 s gap is longer than the 4.5 s walk, so one kid has arrived
	/// before the next sets off.
	/// </summary>
	IEnumerator filling (){
		yield return new WaitForSeconds (1f);
		GameObject.Find ("air").GetComponent <AudioSource>().Play ();
		ship.GetComponent <Animator>().enabled = true;
		yield return new WaitForSeconds (4.2f);
		ship.GetComponent <Animator>().enabled = false;
		pump.SetActive (false);
		yield return new WaitForSeconds (4f);
		// Starts kid1's walk. The limbs snap to plus or minus 16 degrees in 0.1 s. rotateKid1 then
		// waits 0.3 s so that snap has finished, and swings the limbs to the opposite angle and
		// back, while the body slides for 4.5 s to its spot.
		GameObject.Find ("walk").GetComponent <AudioSource>().Play ();
			iTween.RotateTo (GameObject.Find ("hand1"), iTween.Hash ("z", -16f, "time", .1, "easetype", iTween.EaseType.linear));
			iTween.RotateTo (GameObject.Find ("hand2"), iTween.Hash ("z", +16f, "time", .1, "easetype", iTween.EaseType.linear));
			iTween.RotateTo (GameObject.Find ("leg1"), iTween.Hash ("z", 16f, "time", .1, "easetype", iTween.EaseType.linear));
			iTween.RotateTo (GameObject.Find ("leg2"), iTween.Hash ("z", -16f, "time", .1, "easetype", iTween.EaseType.linear));
			StartCoroutine ("rotateKid1");
		// When this move ends, iTween calls setting on this object by name, which turns kid1's
		// limbs back to 0. kid2 to kid4 repeat this pattern with setting1 to setting3.
		iTween.MoveTo (kid1,iTween.Hash ("x", 1.77f, "y", -1.02f, "time", 4.5f, "islocal", true, "easetype", iTween.EaseType.linear,"OnComplete","setting","OnCompleteTarget",this.gameObject));
		yield return new WaitForSeconds (4.6f);
		GameObject.Find ("walk").GetComponent <AudioSource>().Play ();
		iTween.RotateTo (GameObject.Find ("hand2a"), iTween.Hash ("z", -16f, "time", .1, "easetype", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("hand2b"), iTween.Hash ("z", +16f, "time", .1, "easetype", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("leg2a"), iTween.Hash ("z", 16f, "time", .1, "easetype", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("leg2b"), iTween.Hash ("z", -16f, "time", .1, "easetype", iTween.EaseType.linear));
		StartCoroutine ("rotateKid2");
		// kid2 stops at x 1.08, which is 0.69 left of kid1's 1.77. kid3 and kid4 follow at 0.35
		// and -0.42, so the four stand 0.69, 0.73 and 0.77 units apart.
		iTween.MoveTo (kid2,iTween.Hash ("x", 1.08f, "y", -1.12f, "time", 4.5f, "islocal", true, "easetype", iTween.EaseType.linear,"OnComplete","setting1","OnCompleteTarget",this.gameObject));
		yield return new WaitForSeconds (4.6f);
		GameObject.Find ("walk").GetComponent <AudioSource>().Play ();
		iTween.RotateTo (GameObject.Find ("hand3a"), iTween.Hash ("z", -16f, "time", .1, "easetype", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("hand3b"), iTween.Hash ("z", +16f, "time", .1, "easetype", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("leg3a"), iTween.Hash ("z", 16f, "time", .1, "easetype", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("leg3b"), iTween.Hash ("z", -16f, "time", .1, "easetype", iTween.EaseType.linear));
		
		StartCoroutine ("rotateKid3");
		iTween.MoveTo (kid3,iTween.Hash ("x", 0.35f, "y", -1.17f, "time", 4.5f, "islocal", true, "easetype", iTween.EaseType.linear,"OnComplete","setting2","OnCompleteTarget",this.gameObject));
		yield return new WaitForSeconds (4.6f);
		GameObject.Find ("walk").GetComponent <AudioSource>().Play ();
		iTween.RotateTo (GameObject.Find ("hand4a"), iTween.Hash ("z", -16f, "time", .1, "easetype", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("hand4b"), iTween.Hash ("z", +16f, "time", .1, "easetype", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("leg4a"), iTween.Hash ("z", 16f, "time", .1, "easetype", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("leg4b"), iTween.Hash ("z", -16f, "time", .1, "easetype", iTween.EaseType.linear));
		
		StartCoroutine ("rotateKid4");
		// This is the last walk. Its completion callback, setting3, also opens the cage step, so
		// that step happens only once kid4's tween has finished.
		iTween.MoveTo (kid4,iTween.Hash ("x", -0.42f, "y", -1.10f, "time", 4.5f, "islocal", true, "easetype", iTween.EaseType.linear,"OnComplete","setting3","OnCompleteTarget",this.gameObject));
	
	}
	/// <summary>
	/// iTween calls this by name when kid1's walk tween completes. After 1 s it turns hand1, hand2,
	/// leg1 and leg2 back to z 0, using iTween's default duration because no time is given.
	/// </summary>
	IEnumerator setting (){
		
		yield return new WaitForSeconds (1f);
		iTween.RotateTo (GameObject.Find ("hand1"), iTween.Hash ("z", 0, "easetype", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("hand2"), iTween.Hash ("z", 0, "easetype", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("leg1"), iTween.Hash ("z", 0, "easetype", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("leg2"), iTween.Hash ("z", 0, "easetype", iTween.EaseType.linear));
	}
	/// <summary>
	/// Resets kid2's limbs in the same way, triggered when kid2's walk ends. setting2 does the same
	/// for kid3.
	/// </summary>
	IEnumerator setting1 (){
	
		yield return new WaitForSeconds (1f);
		iTween.RotateTo (GameObject.Find ("hand2a"), iTween.Hash ("z", 0, "easetype", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("hand2b"), iTween.Hash ("z", 0, "easetype", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("leg2a"), iTween.Hash ("z", 0, "easetype", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("leg2b"), iTween.Hash ("z", 0, "easetype", iTween.EaseType.linear));
	
	}
	
	IEnumerator setting2 (){
	 
		yield return new WaitForSeconds (1f);
		iTween.RotateTo (GameObject.Find ("hand3a"), iTween.Hash ("z", 0, "easetype", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("hand3b"), iTween.Hash ("z", 0, "easetype", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("leg3a"), iTween.Hash ("z", 0, "easetype", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("leg3b"), iTween.Hash ("z", 0, "easetype", iTween.EaseType.linear));
	
	}
	/// <summary>
	/// Resets kid4's limbs like the others. 2 s later it starts the cage step: cage slides to x
	/// 3.87 in 1 s, hand5 is placed and swings back and forth, and cage1's BoxCollider is turned
	/// on.
	/// </summary>
	IEnumerator setting3 ()	{
		
		yield return new WaitForSeconds (1f);
		iTween.RotateTo (GameObject.Find ("hand4a"), iTween.Hash ("z", 0, "easetype", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("hand4b"), iTween.Hash ("z", 0, "easetype", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("leg4a"), iTween.Hash ("z", 0, "easetype", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("leg4b"), iTween.Hash ("z", 0, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (2f);
			iTween.MoveTo (GameObject.Find ("cage"),iTween.Hash ("x", 3.87f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
			// hand5's position is set directly before the pingPong tween, so the loop always runs
			// between (3.97, 0) and x -1.66 wherever hand5 was left. inair later places it again
			// in the same way.
			GameObject.Find ("hand5").transform.localPosition = new Vector2 (3.97f,0);	
			iTween.MoveTo (GameObject.Find ("hand5"),iTween.Hash ("x", -1.66f, "time", 1.5f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
			// Drag is added here rather than placed in the scene, so cage has no Drag component
			// until kid4's walk has ended.
			GameObject.Find ("cage").AddComponent <Drag>();
			GameObject.Find ("cage1").GetComponent <BoxCollider>().enabled = true;
		
	}
	/// <summary>
	/// Starts the flight. It hides btn2, makes all four kids children of ship, slides ship to local
	/// x -2.7 in 2 s, makes the backdrop sprites more opaque, and hands over to inair.
	/// </summary>
	public void fly_inair (){
		btn2.SetActive (false);
		GameObject.Find ("laugh").GetComponent <AudioSource>().Play ();
		// Assigning transform.parent keeps each kid's world position, so the kids stay where they
		// stood and from then on follow every move and shake of the ship.
		kid1.transform.parent = ship.transform;
		kid2.transform.parent = ship.transform;
		kid3.transform.parent = ship.transform;
		kid4.transform.parent = ship.transform;
		iTween.MoveTo (ship,iTween.Hash ("x", -2.7f, "time", 2, "islocal", true, "easetype", iTween.EaseType.linear));
		// Each line replaces the sprite's color with white at the old alpha plus 0.2, so any tint
		// is dropped and opacity rises in steps of 0.2. This block and the four in inair make five
		// steps, so a sprite starting at alpha 0 reaches 1.0. snow_mountain appears twice in each
		// block and so gains 0.4 per step.
		GameObject.Find ("snow_mountain").GetComponent <SpriteRenderer>().color = new Color(1,1,1,GameObject.Find ("snow_mountain").GetComponent <SpriteRenderer>().color.a +0.2f);
		GameObject.Find ("snowlayer1").GetComponent <SpriteRenderer>().color = new Color(1,1,1, GameObject.Find ("snowlayer1").GetComponent <SpriteRenderer>().color.a +0.2f);
		GameObject.Find ("snowlayer2").GetComponent <SpriteRenderer>().color = new Color(1,1,1, GameObject.Find ("snowlayer2").GetComponent <SpriteRenderer>().color.a +0.2f);
		GameObject.Find ("snowlayer3").GetComponent <SpriteRenderer>().color = new Color(1,1,1, GameObject.Find ("snowlayer3").GetComponent <SpriteRenderer>().color.a +0.2f);
		GameObject.Find ("snow_mountain").GetComponent <SpriteRenderer>().color = new Color(1,1,1,GameObject.Find ("snow_mountain").GetComponent <SpriteRenderer>().color.a +0.2f);
		GameObject.Find ("cloud1").GetComponent <SpriteRenderer>().color = new Color(1,1,1,GameObject.Find ("cloud1").GetComponent <SpriteRenderer>().color.a +0.2f);
		GameObject.Find ("cloud2").GetComponent <SpriteRenderer>().color = new Color(1,1,1,GameObject.Find ("cloud2").GetComponent <SpriteRenderer>().color.a +0.2f);
		GameObject.Find ("cloud3").GetComponent <SpriteRenderer>().color = new Color(1,1,1,GameObject.Find ("cloud3").GetComponent <SpriteRenderer>().color.a +0.2f);
		GameObject.Find ("cloud4").GetComponent <SpriteRenderer>().color = new Color(1,1,1,GameObject.Find ("cloud4").GetComponent <SpriteRenderer>().color.a +0.2f);
		GameObject.Find ("cloud5").GetComponent <SpriteRenderer>().color = new Color(1,1,1,GameObject.Find ("cloud5").GetComponent <SpriteRenderer>().color.a +0.2f);
		// inair is started by name, in the same way as filling.
		StartCoroutine ("inair");
	}
	
	/// <summary>
	/// Raises the ship in four timed climbs: to y -1.43 at 2.3 s, to -1.16 at 4.6 s, to -0.62 at
	/// 6.9 s and to -0.42 at 10.2 s. Each wait is 0.3 s longer than the move before it, so no two
	/// moves overlap, and the first wait also outlasts fly_inair's 2 s move along x. Each climb
	/// raises the same sprites' alpha by another 0.2. At 14.5 s the looping sky traffic and the net
	/// step begin.
	/// </summary>
	IEnumerator inair (){
		yield return new WaitForSeconds (2.3f);
		GameObject.Find ("laugh").GetComponent <AudioSource>().Play ();
		iTween.MoveTo (ship,iTween.Hash ("y", -1.43f, "time", 2, "islocal", true, "easetype", iTween.EaseType.linear));
		GameObject.Find ("snow_mountain").GetComponent <SpriteRenderer>().color = new Color(1,1,1,GameObject.Find ("snow_mountain").GetComponent <SpriteRenderer>().color.a +0.2f);
		GameObject.Find ("snowlayer1").GetComponent <SpriteRenderer>().color = new Color(1,1,1, GameObject.Find ("snowlayer1").GetComponent <SpriteRenderer>().color.a +0.2f);
		GameObject.Find ("snowlayer2").GetComponent <SpriteRenderer>().color = new Color(1,1,1, GameObject.Find ("snowlayer2").GetComponent <SpriteRenderer>().color.a +0.2f);
		GameObject.Find ("snowlayer3").GetComponent <SpriteRenderer>().color = new Color(1,1,1, GameObject.Find ("snowlayer3").GetComponent <SpriteRenderer>().color.a +0.2f);
		GameObject.Find ("snow_mountain").GetComponent <SpriteRenderer>().color = new Color(1,1,1,GameObject.Find ("snow_mountain").GetComponent <SpriteRenderer>().color.a +0.2f);
		GameObject.Find ("cloud1").GetComponent <SpriteRenderer>().color = new Color(1,1,1,GameObject.Find ("cloud1").GetComponent <SpriteRenderer>().color.a +0.2f);
		GameObject.Find ("cloud2").GetComponent <SpriteRenderer>().color = new Color(1,1,1,GameObject.Find ("cloud2").GetComponent <SpriteRenderer>().color.a +0.2f);
		GameObject.Find ("cloud3").GetComponent <SpriteRenderer>().color = new Color(1,1,1,GameObject.Find ("cloud3").GetComponent <SpriteRenderer>().color.a +0.2f);
		GameObject.Find ("cloud4").GetComponent <SpriteRenderer>().color = new Color(1,1,1,GameObject.Find ("cloud4").GetComponent <SpriteRenderer>().color.a +0.2f);
		GameObject.Find ("cloud5").GetComponent <SpriteRenderer>().color = new Color(1,1,1,GameObject.Find ("cloud5").GetComponent <SpriteRenderer>().color.a +0.2f);
		yield return new WaitForSeconds (2.3f);
		iTween.MoveTo (ship,iTween.Hash ("y", -1.16f, "time",2, "islocal", true, "easetype", iTween.EaseType.linear));
		GameObject.Find ("snow_mountain").GetComponent <SpriteRenderer>().color = new Color(1,1,1,GameObject.Find ("snow_mountain").GetComponent <SpriteRenderer>().color.a +0.2f);
		GameObject.Find ("snowlayer1").GetComponent <SpriteRenderer>().color = new Color(1,1,1, GameObject.Find ("snowlayer1").GetComponent <SpriteRenderer>().color.a +0.2f);
		GameObject.Find ("snowlayer2").GetComponent <SpriteRenderer>().color = new Color(1,1,1, GameObject.Find ("snowlayer2").GetComponent <SpriteRenderer>().color.a +0.2f);
		GameObject.Find ("snowlayer3").GetComponent <SpriteRenderer>().color = new Color(1,1,1, GameObject.Find ("snowlayer3").GetComponent <SpriteRenderer>().color.a +0.2f);
		GameObject.Find ("snow_mountain").GetComponent <SpriteRenderer>().color = new Color(1,1,1,GameObject.Find ("snow_mountain").GetComponent <SpriteRenderer>().color.a +0.2f);
		GameObject.Find ("cloud1").GetComponent <SpriteRenderer>().color = new Color(1,1,1,GameObject.Find ("cloud1").GetComponent <SpriteRenderer>().color.a +0.2f);
		GameObject.Find ("cloud2").GetComponent <SpriteRenderer>().color = new Color(1,1,1,GameObject.Find ("cloud2").GetComponent <SpriteRenderer>().color.a +0.2f);
		GameObject.Find ("cloud3").GetComponent <SpriteRenderer>().color = new Color(1,1,1,GameObject.Find ("cloud3").GetComponent <SpriteRenderer>().color.a +0.2f);
		GameObject.Find ("cloud4").GetComponent <SpriteRenderer>().color = new Color(1,1,1,GameObject.Find ("cloud4").GetComponent <SpriteRenderer>().color.a +0.2f);
		GameObject.Find ("cloud5").GetComponent <SpriteRenderer>().color = new Color(1,1,1,GameObject.Find ("cloud5").GetComponent <SpriteRenderer>().color.a +0.2f);
		yield return new WaitForSeconds (2.3f);
		GameObject.Find ("laugh").GetComponent <AudioSource>().Play ();
		iTween.MoveTo (ship,iTween.Hash ("y", -0.62f, "time", 3, "islocal", true, "easetype", iTween.EaseType.linear));
		GameObject.Find ("snow_mountain").GetComponent <SpriteRenderer>().color = new Color(1,1,1,GameObject.Find ("snow_mountain").GetComponent <SpriteRenderer>().color.a +0.2f);
		GameObject.Find ("snowlayer1").GetComponent <SpriteRenderer>().color = new Color(1,1,1, GameObject.Find ("snowlayer1").GetComponent <SpriteRenderer>().color.a +0.2f);
		GameObject.Find ("snowlayer2").GetComponent <SpriteRenderer>().color = new Color(1,1,1, GameObject.Find ("snowlayer2").GetComponent <SpriteRenderer>().color.a +0.2f);
		GameObject.Find ("snowlayer3").GetComponent <SpriteRenderer>().color = new Color(1,1,1, GameObject.Find ("snowlayer3").GetComponent <SpriteRenderer>().color.a +0.2f);
		GameObject.Find ("snow_mountain").GetComponent <SpriteRenderer>().color = new Color(1,1,1,GameObject.Find ("snow_mountain").GetComponent <SpriteRenderer>().color.a +0.2f);
		GameObject.Find ("cloud1").GetComponent <SpriteRenderer>().color = new Color(1,1,1,GameObject.Find ("cloud1").GetComponent <SpriteRenderer>().color.a +0.2f);
		GameObject.Find ("cloud2").GetComponent <SpriteRenderer>().color = new Color(1,1,1,GameObject.Find ("cloud2").GetComponent <SpriteRenderer>().color.a +0.2f);
		GameObject.Find ("cloud3").GetComponent <SpriteRenderer>().color = new Color(1,1,1,GameObject.Find ("cloud3").GetComponent <SpriteRenderer>().color.a +0.2f);
		GameObject.Find ("cloud4").GetComponent <SpriteRenderer>().color = new Color(1,1,1,GameObject.Find ("cloud4").GetComponent <SpriteRenderer>().color.a +0.2f);
		GameObject.Find ("cloud5").GetComponent <SpriteRenderer>().color = new Color(1,1,1,GameObject.Find ("cloud5").GetComponent <SpriteRenderer>().color.a +0.2f);
		yield return new WaitForSeconds (3.3f);
		iTween.MoveTo (ship,iTween.Hash ("y", -0.42f, "time", 4, "islocal", true, "easetype", iTween.EaseType.linear));
		GameObject.Find ("snow_mountain").GetComponent <SpriteRenderer>().color = new Color(1,1,1,GameObject.Find ("snow_mountain").GetComponent <SpriteRenderer>().color.a +0.2f);
		GameObject.Find ("snowlayer1").GetComponent <SpriteRenderer>().color = new Color(1,1,1, GameObject.Find ("snowlayer1").GetComponent <SpriteRenderer>().color.a +0.2f);
		GameObject.Find ("snowlayer2").GetComponent <SpriteRenderer>().color = new Color(1,1,1, GameObject.Find ("snowlayer2").GetComponent <SpriteRenderer>().color.a +0.2f);
		GameObject.Find ("snowlayer3").GetComponent <SpriteRenderer>().color = new Color(1,1,1, GameObject.Find ("snowlayer3").GetComponent <SpriteRenderer>().color.a +0.2f);
		GameObject.Find ("snow_mountain").GetComponent <SpriteRenderer>().color = new Color(1,1,1,GameObject.Find ("snow_mountain").GetComponent <SpriteRenderer>().color.a +0.2f);
		GameObject.Find ("cloud1").GetComponent <SpriteRenderer>().color = new Color(1,1,1,GameObject.Find ("cloud1").GetComponent <SpriteRenderer>().color.a +0.2f);
		GameObject.Find ("cloud2").GetComponent <SpriteRenderer>().color = new Color(1,1,1,GameObject.Find ("cloud2").GetComponent <SpriteRenderer>().color.a +0.2f);
		GameObject.Find ("cloud3").GetComponent <SpriteRenderer>().color = new Color(1,1,1,GameObject.Find ("cloud3").GetComponent <SpriteRenderer>().color.a +0.2f);
		GameObject.Find ("cloud4").GetComponent <SpriteRenderer>().color = new Color(1,1,1,GameObject.Find ("cloud4").GetComponent <SpriteRenderer>().color.a +0.2f);
		GameObject.Find ("cloud5").GetComponent <SpriteRenderer>().color = new Color(1,1,1,GameObject.Find ("cloud5").GetComponent <SpriteRenderer>().color.a +0.2f);
		GameObject.Find ("laugh").GetComponent <AudioSource>().Play ();
		yield return new WaitForSeconds (4.3f);
		// Seven objects loop toward x -7.72, with bird2 going to -5.52 instead. Their durations
		// run from 6 s to 20 s, so each crosses at its own speed and they stay spread out rather
		// than moving as a group. Like the cloud in Start, each one jumps back to its start after
		// every pass.
		iTween.MoveTo (GameObject.Find ("black2"), iTween.Hash ("x", -7.72f,"time", 6, "islocal", true,"easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		iTween.MoveTo (GameObject.Find ("bird"), iTween.Hash ("x", -7.72f,"time", 9, "islocal", true,"easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		iTween.MoveTo (GameObject.Find ("gul1"), iTween.Hash ("x", -7.72f,"time", 12, "islocal", true,"easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		iTween.MoveTo (GameObject.Find ("bird1"), iTween.Hash ("x", -7.72f,"time", 15, "islocal", true,"easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		iTween.MoveTo (GameObject.Find ("gul2"), iTween.Hash ("x", -7.72f,"time", 18, "islocal", true,"easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		iTween.MoveTo (GameObject.Find ("black1"), iTween.Hash ("x", -7.72f,"time", 19, "islocal", true,"easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		iTween.MoveTo (GameObject.Find ("bird2"), iTween.Hash ("x", -5.52f,"time", 20, "islocal", true,"easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		// cloud1 to cloud4 repeat every 2 s and cloud5 to cloud8 every 3 s. Their target x values
		// differ in sign, so whether a cloud drifts left or right depends on where it starts.
		iTween.MoveTo (cloud1, iTween.Hash ("x", 4.78f ,"time", 2, "islocal", true,"easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		iTween.MoveTo (cloud2, iTween.Hash ("x", -4.6f ,"time", 2, "islocal", true,"easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		iTween.MoveTo (cloud3, iTween.Hash ("x", 3.16f ,"time", 2, "islocal", true,"easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		iTween.MoveTo (cloud4, iTween.Hash ("x", 4.9f ,"time", 2, "islocal", true,"easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		iTween.MoveTo (cloud5, iTween.Hash ("x", 4.52f ,"time", 3, "islocal", true,"easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		iTween.MoveTo (cloud6, iTween.Hash ("x", 2.88f ,"time", 3, "islocal", true,"easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		iTween.MoveTo (cloud7, iTween.Hash ("x", -4.25f ,"time", 3, "islocal", true,"easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		iTween.MoveTo (cloud8, iTween.Hash ("x", -4.43f ,"time", 3, "islocal", true,"easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		// Gives the ship a 1 s spring shake, and the kids shake with it because they are now its
		// children.
		iTween.ShakeRotation (ship,iTween.Hash ("amount", new Vector3 (1,1,1), "time", 1,"islocal", true,"easetype", iTween.EaseType.spring));
		iTween.MoveTo (GameObject.Find ("net"), iTween.Hash ("x", 4.14f ,"time", 1, "islocal", true,"easetype", iTween.EaseType.linear));
		GameObject.Find ("hand5").GetComponent <SpriteRenderer>().enabled = true;
		
			// Shows hand5 again, places it at (4.59, 1.9) and swings it toward x 1.15. This
			// mirrors the cage step in setting3, but for the net.
			GameObject.Find ("hand5").transform.localPosition = new Vector2 (4.59f,1.9f);	
			iTween.MoveTo (GameObject.Find ("hand5"),iTween.Hash ("x", 1.15f, "time", 1.5f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		// As with cage, Drag is added only now, so net cannot have it before the climb ends.
		// net1's collider is enabled at the same time.
		GameObject.Find ("net").AddComponent <Drag>();
		net1.GetComponent <BoxCollider>().enabled = true;
		GameObject.Find ("sparrow").GetComponent <AudioSource>().Play();
		GameObject.Find ("seagul").GetComponent <AudioSource>().Play();
		GameObject.Find ("blackbird").GetComponent <AudioSource>().Play();
		
	}
	/// <summary>
	/// The move handlers are separate callbacks. Each one plays btn_sound, turns net1 to a fixed z
	/// at 100 degrees per second, and gives sprite n sorting order 15. They differ in the angle, in
	/// whether the ship shakes, and in which collider or flag they change. Because RotateTo aims at
	/// an absolute angle, repeating the same handler leaves net1 where it already is.
	/// </summary>
	public void moveright (){
		GameObject.Find ("btn_sound").GetComponent <AudioSource>().Play ();
		iTween.ShakeRotation (ship,iTween.Hash ("amount", new Vector3 (.5f,.5f,.5f), "time", 1,"islocal", true,"easetype", iTween.EaseType.spring));
		// This handler turns the net to z 8. The left handlers use -10, -20 or -30 and the other
		// right handlers 8 or -10, so the net's final tilt depends only on the last handler
		// pressed.
		iTween.RotateTo (net1,iTween.Hash ("z", 8,"speed",100,"easetype",iTween.EaseType.linear));
		GameObject.Find ("n").GetComponent <SpriteRenderer>().sortingOrder = 15;
		// This is the only handler that enables the collider on the object found by the name bird.
		GameObject.Find ("bird").GetComponent <BoxCollider>().enabled = true;
	}
	
	/// <summary>
	/// Unlike the other handlers, this one neither shakes the ship nor changes any collider or
	/// flag.
	/// </summary>
	public void moveleft (){
		GameObject.Find ("btn_sound").GetComponent <AudioSource>().Play ();
		iTween.RotateTo (net1,iTween.Hash ("z", -10,"speed",100,"easetype",iTween.EaseType.linear));
		GameObject.Find ("n").GetComponent <SpriteRenderer>().sortingOrder = 15;
	}
	
	/// <summary>
	/// Turns on net1's collider before rotating it, and does not shake the ship.
	/// </summary>
	public void moveright1 (){
		GameObject.Find ("btn_sound").GetComponent <AudioSource>().Play ();
		net1.GetComponent <BoxCollider>().enabled = true;
		iTween.RotateTo (net1,iTween.Hash ("z", 8,"speed",100,"easetype",iTween.EaseType.linear));	
		GameObject.Find ("n").GetComponent <SpriteRenderer>().sortingOrder = 15;
		
	}	
	
	/// <summary>
	/// Shakes the ship, turns the net furthest of this set to z -20, and enables gul's collider.
	/// </summary>
	public void moveleft1 (){
		 GameObject.Find ("btn_sound").GetComponent <AudioSource>().Play ();
		iTween.ShakeRotation (ship,iTween.Hash ("amount", new Vector3 (.5f,.5f,.5f), "time", 1,"islocal", true,"easetype", iTween.EaseType.spring));
		iTween.RotateTo (net1,iTween.Hash ("z", -20,"speed",100,"easetype",iTween.EaseType.linear));
		GameObject.Find ("n").GetComponent <SpriteRenderer>().sortingOrder = 15;
		gul.GetComponent <BoxCollider>().enabled = true;
		// Start set c2 to true, and this is the only line here that clears it.
		GameManager.Instance.c2 = false;
	}
	
	/// <summary>
	/// Enables both net1's collider and black1's collider while turning the net to z -10.
	/// </summary>
	public void moveright2 ()	{
		
		GameObject.Find ("btn_sound").GetComponent <AudioSource>().Play ();
		iTween.ShakeRotation (ship,iTween.Hash ("amount", new Vector3 (.5f,.5f,.5f), "time", 1,"islocal", true,"easetype", iTween.EaseType.spring));
		net1.GetComponent <BoxCollider>().enabled = true;
		iTween.RotateTo (net1,iTween.Hash ("z", -10,"speed",100,"easetype",iTween.EaseType.linear));
		GameObject.Find ("n").GetComponent <SpriteRenderer>().sortingOrder = 15;
		black1.GetComponent <BoxCollider>().enabled = true;
	}
	
	public void moveleft2 (){
		GameObject.Find ("btn_sound").GetComponent <AudioSource>().Play ();
		iTween.RotateTo (net1,iTween.Hash ("z", -30,"speed",100,"easetype",iTween.EaseType.linear));
		GameObject.Find ("n").GetComponent <SpriteRenderer>().sortingOrder = 15;
		// Start set c3 to true, and this is the only line here that clears it.
		GameManager.Instance.c3 = false;
	}
	
	/// <summary>
	/// Enables net1's collider and bird2's collider and does not shake the ship.
	/// </summary>
	public void moveright3 (){
		GameObject.Find ("btn_sound").GetComponent <AudioSource>().Play ();
		net1.GetComponent <BoxCollider>().enabled = true;
		iTween.RotateTo (net1,iTween.Hash ("z", -10,"speed",100,"easetype",iTween.EaseType.linear));
		GameObject.Find ("n").GetComponent <SpriteRenderer>().sortingOrder = 15;
		bird2.GetComponent <BoxCollider>().enabled = true;
	}
	
	public void moveleft3 (){
		GameObject.Find ("btn_sound").GetComponent <AudioSource>().Play ();
		iTween.ShakeRotation (ship,iTween.Hash ("amount", new Vector3 (.5f,.5f,.5f), "time", 1,"islocal", true,"easetype", iTween.EaseType.spring));
		iTween.RotateTo (net1,iTween.Hash ("z", -30,"speed",100,"easetype",iTween.EaseType.linear));
		GameObject.Find ("n").GetComponent <SpriteRenderer>().sortingOrder = 15;
		// Clears c4, the last of the three flags that Start set to true. c1 was already cleared in
		// Start.
		GameManager.Instance.c4 = false;	
	}
	
	
	/// <summary>
	/// Waits 0.3 s so the 0.1 s snap started in filling has finished. It then swings each of kid1's
	/// limbs from its snapped plus or minus 16 to the opposite sign over 0.5 s and back, forever.
	/// Each hand moves opposite to the leg with the same number.
	/// </summary>
	IEnumerator rotateKid1 (){
		yield return new WaitForSeconds (.3f);
		iTween.RotateTo (GameObject.Find ("hand1"),iTween.Hash ("z", 16, "time", .5, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("hand2"),iTween.Hash ("z", -16, "time", .5, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("leg1"),iTween.Hash ("z", -16, "time", .5, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("leg2"),iTween.Hash ("z", 16, "time", .5, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
	}
	
	/// <summary>
	/// Gives kid2 the same stride as rotateKid1, started from filling just after kid2's limbs snap.
	/// rotateKid3 and rotateKid4 do the same for kid3 and kid4.
	/// </summary>
	IEnumerator rotateKid2 (){
	
		yield return new WaitForSeconds (.3f);
		iTween.RotateTo (GameObject.Find ("hand2a"),iTween.Hash ("z", 16, "time", .5, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("hand2b"),iTween.Hash ("z", -16, "time", .5, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("leg2a"),iTween.Hash ("z", -16, "time", .5, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("leg2b"),iTween.Hash ("z", 16, "time", .5, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
	}
	
	IEnumerator rotateKid3 (){
	
		yield return new WaitForSeconds (.3f);
		iTween.RotateTo (GameObject.Find ("hand3a"),iTween.Hash ("z", 16, "time", .5, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("hand3b"),iTween.Hash ("z", -16, "time", .5, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("leg3a"),iTween.Hash ("z", -16, "time", .5, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("leg3b"),iTween.Hash ("z", 16, "time", .5, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
	}
	
	IEnumerator rotateKid4 ()
	{
		yield return new WaitForSeconds (.3f);
		iTween.RotateTo (GameObject.Find ("hand4a"),iTween.Hash ("z", 16, "time", .5, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("hand4b"),iTween.Hash ("z", -16, "time", .5, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("leg4a"),iTween.Hash ("z", -16, "time", .5, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("leg4b"),iTween.Hash ("z", 16, "time", .5, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
	}
	
	/// <summary>
	/// Advances level_info only when the saved level equals it, so replaying an earlier level
	/// leaves it unchanged. If neither key is saved, GetInt returns 0 for both, they are equal, and
	/// level_info becomes 1.
	/// </summary>
	public void nextscene () {
		if (PlayerPrefs.GetInt ("level") == PlayerPrefs.GetInt ("level_info")) {
			PlayerPrefs.SetInt ("level_info", PlayerPrefs.GetInt ("level_info") + 1);
		}
		GameObject.Find ("btn_sound").GetComponent <AudioSource>().Play ();
		// Requests scene 1 by build index. DorbeVan.ShowInterstitial is then called in the same
		// method, after that request.
		Application.LoadLevel (1);
		DorbeVan.ShowInterstitial();
	}
}
