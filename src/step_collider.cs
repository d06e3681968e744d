/*
 * Runs a three-step build sequence in one scene and then four slide animations. Each step object
 * carries this component. When the object named tool touches step1, step2 and step3 in turn, the
 * matching snowtop piece appears, is tweened into place and is parented under slide. Each step
 * also enables the next step's collider, and GameManager flags t1 to t3 keep a step from running
 * again. After step3, k4btn appears and the kid chain k4, k3, k2, k1 runs; each handler starts a
 * walk and a timed coroutine that ends by showing the next kid's button, and the last one brings
 * in next, whose handler nextscene records progress and loads scene 1.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class step_collider : MonoBehaviour {
	/// <summary>
	/// Hidden pieces, one shown per step and then moved under slide; the kid4 sequence hides all
	/// three again at its end.
	/// </summary>
	public GameObject snowtop;
	public GameObject snowtop2;
	public GameObject snowtop3;
	/// <summary>
	/// Each kid has a button that starts its walk and a slide object that replaces the walking kid
	/// once it is hidden; kid4 goes first and kid1 last.
	/// </summary>
	public GameObject k4btn;
	public GameObject k4slide;
	public GameObject k3btn;
	public GameObject k3slide;
	public GameObject k2btn;
	public GameObject k2slide;
	public GameObject k1btn;
	public GameObject k1slide;
	/// <summary>
	/// Brought in at the end of delay3 by tweening it to local y -2.61 with an overshooting ease.
	/// </summary>
	public GameObject next;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Raises the stored level_info only when the level just played equals it, so replaying an
	/// earlier level leaves progress alone. For example, level 3 with level_info 3 sets level_info
	/// to 4, but level 2 with level_info 3 changes nothing. It then loads build index 1 and calls
	/// ShowInterstitial.
	/// </summary>
	public void nextscene()
	{if(PlayerPrefs.GetInt("level")==PlayerPrefs.GetInt("level_info")){
			PlayerPrefs.SetInt("level_info",PlayerPrefs.GetInt("level_info")+1);
		}
		Application.LoadLevel(1);
		DorbeVan.ShowInterstitial();
	}

	/// <summary>
	/// Unity runs OnCollisionEnter as a coroutine when it returns IEnumerator, which lets each
	/// branch pause with WaitForSeconds. A branch runs only if this object's name matches its step,
	/// the other collider is named tool, and that step's flag is still false.
	/// </summary>
	IEnumerator OnCollisionEnter(Collision col)
	{
		if(gameObject.transform.name == "step1" && col.transform.name == "tool" && !GameManager.Instance.t1)
		{
			// Feedback comes first: particles, the pick sound, the snowtop piece appearing and the
			// hint hand stopping.
			GameObject.Find("p").GetComponent<ParticleSystem>().Play();
			GameObject.Find("pick").GetComponent<AudioSource>().Play();
		snowtop.SetActive(true);
		iTween.Stop(GameObject.Find("hand3"));
			// Raises the sprite's alpha by one while keeping RGB white, e.g. an alpha of 0 becomes
			// 1, fully opaque.
			GetComponent<SpriteRenderer>().color=new Color(1,1,1,GetComponent<SpriteRenderer>().color.a+1);
				// The one-second pause lets the effects play before anything moves; the step's
				// flag is set only after this pause.
				yield return new WaitForSeconds(1);
		// The tool goes back to local (4.65, -2.3) over one second while the snowtop moves to its
		// slot in half a second.
		iTween.MoveTo(col.gameObject,iTween.Hash("x",4.65f,"y",-2.3f,"time",1,"islocal",true, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(snowtop,iTween.Hash("x",3.02f,"y",-2.77f,"time",0.5f,"islocal",true, "easetype", iTween.EaseType.linear));
		// Once parented under slide, the piece moves with the slide object.
		snowtop.transform.parent=GameObject.Find("slide").transform;
		// Turning this collider off and step2's on is what lets the next step react; step2 also
		// checks t2, which is set to false here.
		GetComponent<BoxCollider>().enabled = false;
			GameObject.Find("step2").GetComponent<BoxCollider>().enabled= true;
			GameManager.Instance.t1=true;
			GameManager.Instance.t2=false;
			// The hint hand is reset to its start and then ping-pongs along x toward the next step
			// until that step stops it.
			GameObject.Find("hand3").transform.localPosition=new Vector2(3.91f,-2.27f);
			iTween.MoveTo(GameObject.Find("hand3"),iTween.Hash("x",-3.35f,"time",1.5f,"islocal",true, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		}

		// Mirrors step1 with p1 particles and snowtop2, then enables step3, clears t3 and sends
		// the hint hand on a diagonal path.
		if(gameObject.transform.name == "step2" && col.transform.name == "tool" && !GameManager.Instance.t2)
		{
			GameObject.Find("pick").GetComponent<AudioSource>().Play();
			GameObject.Find("p1").GetComponent<ParticleSystem>().Play();
			snowtop2.SetActive(true);
			iTween.Stop(GameObject.Find("hand3"));
		GetComponent<SpriteRenderer>().color=new Color(1,1,1,GetComponent<SpriteRenderer>().color.a+1);
				yield return new WaitForSeconds(1);
			iTween.MoveTo(col.gameObject,iTween.Hash("x",4.65f,"y",-2.3f,"time",1,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(snowtop2,iTween.Hash("x",2.79f,"y",-2.77f,"time",0.5f,"islocal",true, "easetype", iTween.EaseType.linear));
			snowtop2.transform.parent=GameObject.Find("slide").transform;
		GetComponent<BoxCollider>().enabled = false;
			GameObject.Find("step3").GetComponent<BoxCollider>().enabled= true;
			GameManager.Instance.t2=true;
			GameManager.Instance.t3=false;
			GameObject.Find("hand3").transform.localPosition=new Vector2(3.91f,-2.27f);
			iTween.MoveTo(GameObject.Find("hand3"),iTween.Hash("x",-4.08f,"y",-1.72f,"time",1.5f,"islocal",true, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		}

		// This last step hides the hint hand instead of moving it and enables no further collider.
		if(gameObject.transform.name == "step3" && col.transform.name == "tool" && !GameManager.Instance.t3)
		{
			GameObject.Find("pick").GetComponent<AudioSource>().Play();
			GameObject.Find("p2").GetComponent<ParticleSystem>().Play();
		snowtop3.SetActive(true);
		GetComponent<SpriteRenderer>().color=new Color(1,1,1,GetComponent<SpriteRenderer>().color.a+1);
		iTween.Stop(GameObject.Find("hand3"));
			GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled=false;
				yield return new WaitForSeconds(1);
		iTween.MoveTo(col.gameObject,iTween.Hash("x",4.65f,"y",-2.3f,"time",1,"islocal",true, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(snowtop3,iTween.Hash("x",2.79f,"y",-2.77f,"time",0.5f,"islocal",true, "easetype", iTween.EaseType.linear));
		snowtop3.transform.parent=GameObject.Find("slide").transform;
		GetComponent<BoxCollider>().enabled = false;
			GameManager.Instance.t3=true;
				// After another 1.3 s (2.3 s after the touch), kid4 is flipped by setting its x
				// scale to -0.4 almost at once, its button and the hint hand above it appear, and
				// the tool is deactivated so no step can be touched again.
				yield return new WaitForSeconds(1.3f);
			iTween.ScaleTo(GameObject.Find("kid4"),iTween.Hash("x",-0.4,"time",0.001f,"islocal",true, "easetype", iTween.EaseType.linear));
			k4btn.SetActive(true);
			GameObject.Find("hand3").transform.localPosition=new Vector2(1f,1.37f);
			GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled=true;
			col.gameObject.SetActive(false);
		}
	}

	//kid4
	public void k4(){
		// Starts kid4's turn. It hides the hint and the button so the button can't be pressed
		// twice, snaps the kid to local y -1.1 and plays the walk sound. It also swings the hands
		// and legs to ±16 degrees in 0.1 s, with each pair turning opposite ways.
		GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled=false;
		k4btn.SetActive(false);
		iTween.MoveTo(GameObject.Find("kid4"),iTween.Hash("y",-1.1f,"time",0.001f,"islocal",true, "easetype", iTween.EaseType.linear));
		GameObject.Find("walk").GetComponent<AudioSource>().Play();
		iTween.RotateTo(GameObject.Find("hand4a"),iTween.Hash("z",-16,"time",0.1f,"easetype", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("hand4b"),iTween.Hash("z",16,"time",0.1f,"easetype", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("leg4a"),iTween.Hash("z",16,"time",0.1f,"easetype", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("leg4b"),iTween.Hash("z",-16,"time",0.1f,"easetype", iTween.EaseType.linear));
		// Both coroutines are started by name, so the methods must stay named rotateKid4 and
		// delay; rotateKid4 takes over the limb swing after 0.3 s.
		StartCoroutine("rotateKid4");
		StartCoroutine("delay");

	}
	/// <summary>
	/// Moves kid4 along its path and swaps it for its sliding copy. All path tweens are issued at
	/// once with start delays of 3.5, 4, 4.5 and 4.7 s, while the instant y move to -1.1 has no
	/// delay.
	/// </summary>
	IEnumerator delay()
	{

		iTween.MoveTo(GameObject.Find("kid4"),iTween.Hash("x",-3.16f,"y",-1.3f,"time",3,"delay",3.5f,"islocal",true, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("kid4"),iTween.Hash("x",-3.42f,"y",-1.3f,"time",3.8f,"delay",4,"islocal",true, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("kid4"),iTween.Hash("y",-1.1f,"time",0.001f,"islocal",true, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("kid4"),iTween.Hash("x",-3.91f,"y",-0.44f,"time",4.3f,"delay",4.5f,"islocal",true, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("kid4"),iTween.Hash("x",-4.07f,"y",0.29f,"time",4.6f,"delay",4.7f,"islocal",true, "easetype", iTween.EaseType.linear));

		// At 4.7 s the kid jumps to local y 1.55; five seconds later, 9.7 s after the start, the
		// walking kid is hidden.
		yield return new WaitForSeconds(4.7f);
		iTween.MoveTo(GameObject.Find("kid4"),iTween.Hash("y",1.55f,"time",0.001f,"islocal",true, "easetype", iTween.EaseType.linear));



		yield return new WaitForSeconds(5);
		GameObject.Find("kid4").SetActive(false);
		// k4slide is shown and given two move tweens in the same frame, to (-0.94, -0.46) in 1 s
		// and to (5.84, -1.94) in 2 s, along with the slide sound and its legs turned to 50
		// degrees.
		k4slide.SetActive(true);
		iTween.MoveTo(k4slide,iTween.Hash("x",-0.94f,"y",-0.46f,"time",1,"islocal",true, "easetype", iTween.EaseType.linear));
		GameObject.Find("slide").GetComponent<AudioSource>().Play();
		iTween.RotateTo(GameObject.Find("leg4a1"),iTween.Hash("z",50,"easetype", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("leg4b1"),iTween.Hash("z",50,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(k4slide,iTween.Hash("x",5.84f,"y",-1.94f,"time",2,"islocal",true, "easetype", iTween.EaseType.linear));
		// The hint hand moves to x 2.27 beside k3btn, and kid3 is flipped ready for its turn; the
		// snowtop pieces are hidden only here, not in the later kid sequences.
		GameObject.Find("hand3").transform.localPosition=new Vector2(2.27f,1.37f);
		GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled=true;
		k3btn.SetActive(true);
		iTween.ScaleTo(GameObject.Find("kid3"),iTween.Hash("x",-0.4,"time",0.001f,"islocal",true, "easetype", iTween.EaseType.linear));
		snowtop.SetActive(false);
		snowtop2.SetActive(false);
		snowtop3.SetActive(false);
	}

	//kid3
	public void k3(){
		// Same start as k4 for kid3 and its limbs, leading into delay1.
		GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled=false;
		k3btn.SetActive(false);
		iTween.MoveTo(GameObject.Find("kid3"),iTween.Hash("y",-1.1f,"time",0.001f,"islocal",true, "easetype", iTween.EaseType.linear));
		GameObject.Find("walk").GetComponent<AudioSource>().Play();
		iTween.RotateTo(GameObject.Find("hand3a"),iTween.Hash("z",-16,"time",0.1f,"easetype", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("hand3b"),iTween.Hash("z",16,"time",0.1f,"easetype", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("leg3a"),iTween.Hash("z",16,"time",0.1f,"easetype", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("leg3b"),iTween.Hash("z",-16,"time",0.1f,"easetype", iTween.EaseType.linear));
		StartCoroutine("rotateKid3");
		StartCoroutine("delay1");

	}
	/// <summary>
	/// Same timing as delay, applied to kid3. Its first tween ends at y -1.49 rather than -1.3, and
	/// it finishes by pointing the hand at x 3.27 and showing k2btn.
	/// </summary>
	IEnumerator delay1()
	{

		iTween.MoveTo(GameObject.Find("kid3"),iTween.Hash("x",-3.16f,"y",-1.49f,"time",3,"delay",3.5f,"islocal",true, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("kid3"),iTween.Hash("x",-3.42f,"y",-1.3f,"time",3.8f,"delay",4,"islocal",true, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("kid3"),iTween.Hash("y",-1.1f,"time",0.001f,"islocal",true, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("kid3"),iTween.Hash("x",-3.91f,"y",-0.44f,"time",4.3f,"delay",4.5f,"islocal",true, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("kid3"),iTween.Hash("x",-4.07f,"y",0.29f,"time",4.6f,"delay",4.7f,"islocal",true, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds(4.7f);
		iTween.MoveTo(GameObject.Find("kid3"),iTween.Hash("y",1.55f,"time",0.001f,"islocal",true, "easetype", iTween.EaseType.linear));



		yield return new WaitForSeconds(5);
		GameObject.Find("kid3").SetActive(false);
		k3slide.SetActive(true);
		iTween.MoveTo(k3slide,iTween.Hash("x",-0.94f,"y",-0.46f,"time",1,"islocal",true, "easetype", iTween.EaseType.linear));
		GameObject.Find("slide").GetComponent<AudioSource>().Play();
		iTween.RotateTo(GameObject.Find("leg3a1"),iTween.Hash("z",50,"easetype", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("leg3b1"),iTween.Hash("z",50,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(k3slide,iTween.Hash("x",5.84f,"y",-1.94f,"time",2,"islocal",true, "easetype", iTween.EaseType.linear));
		GameObject.Find("hand3").transform.localPosition=new Vector2(3.27f,1.37f);
		GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled=true;
		k2btn.SetActive(true);

		iTween.ScaleTo(GameObject.Find("kid2"),iTween.Hash("x",-0.4,"time",0.001f,"islocal",true, "easetype", iTween.EaseType.linear));
	}

	//kid2
	public void k2(){
		// Same start for kid2, except that the kid snaps to local y -0.86.
		GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled=false;
		k2btn.SetActive(false);
		iTween.MoveTo(GameObject.Find("kid2"),iTween.Hash("y",-0.86f,"time",0.001f,"islocal",true, "easetype", iTween.EaseType.linear));
		GameObject.Find("walk").GetComponent<AudioSource>().Play();
		iTween.RotateTo(GameObject.Find("hand2a"),iTween.Hash("z",-16,"time",0.1f,"easetype", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("hand2b"),iTween.Hash("z",16,"time",0.1f,"easetype", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("leg2a"),iTween.Hash("z",16,"time",0.1f,"easetype", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("leg2b"),iTween.Hash("z",-16,"time",0.1f,"easetype", iTween.EaseType.linear));
		StartCoroutine("rotateKid2");
		StartCoroutine("delay2");
		
	}
	/// <summary>
	/// Shorter path for kid2: one tween starting after 4 s, a 4 s wait, then a second tween with a
	/// further 4.5 s delay. These two tweens have no islocal, so they move kid2 in world
	/// coordinates. After 4 + 6 = 10 s, kid2 is swapped for k2slide.
	/// </summary>
	IEnumerator delay2()
	{

		iTween.MoveTo(GameObject.Find("kid2"),iTween.Hash("x",-3.61f,"y",-0.86f,"time",3.8f,"delay",4,"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(4);
		iTween.MoveTo(GameObject.Find("kid2"),iTween.Hash("x",-4.32f,"y",0.40f,"time",4.3f,"delay",4.5f,"easetype", iTween.EaseType.linear));

		
		yield return new WaitForSeconds(6);
		GameObject.Find("kid2").SetActive(false);
		k2slide.SetActive(true);
		iTween.MoveTo(k2slide,iTween.Hash("x",-0.94f,"y",-0.46f,"time",1,"islocal",true, "easetype", iTween.EaseType.linear));
		GameObject.Find("slide").GetComponent<AudioSource>().Play();
		iTween.RotateTo(GameObject.Find("leg2a1"),iTween.Hash("z",50,"easetype", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("leg2b1"),iTween.Hash("z",50,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(k2slide,iTween.Hash("x",5.84f,"y",-1.94f,"time",2,"islocal",true, "easetype", iTween.EaseType.linear));
		// The hint hand points at x 4.36 for k1btn, and kid1 is flipped for the last turn.
		GameObject.Find("hand3").transform.localPosition=new Vector2(4.36f,1.37f);
		GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled=true;
		k1btn.SetActive(true);
		
		iTween.ScaleTo(GameObject.Find("kid1"),iTween.Hash("x",-0.4,"time",0.001f,"islocal",true, "easetype", iTween.EaseType.linear));
	}


	//kid1
	public void k1(){
		// Kid1's limbs are named hand1, hand2, leg1 and leg2 with no a/b suffix, and rotateKid1
		// uses the same names.
		GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled=false;
		k1btn.SetActive(false);
		iTween.MoveTo(GameObject.Find("kid1"),iTween.Hash("y",-0.86f,"time",0.001f,"islocal",true, "easetype", iTween.EaseType.linear));
		GameObject.Find("walk").GetComponent<AudioSource>().Play();
		iTween.RotateTo(GameObject.Find("hand1"),iTween.Hash("z",-16,"time",0.1f,"easetype", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("hand2"),iTween.Hash("z",16,"time",0.1f,"easetype", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("leg1"),iTween.Hash("z",16,"time",0.1f,"easetype", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("leg2"),iTween.Hash("z",-16,"time",0.1f,"easetype", iTween.EaseType.linear));
		StartCoroutine("rotateKid1");
		StartCoroutine("delay3");
		
	}
	/// <summary>
	/// Same timing as delay2, but in local coordinates; it ends by bringing in next instead of
	/// another kid's button.
	/// </summary>
	IEnumerator delay3()
	{

		iTween.MoveTo(GameObject.Find("kid1"),iTween.Hash("x",-3.61f,"y",-0.86f,"time",3.8f,"delay",4,"islocal",true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(4);
		iTween.MoveTo(GameObject.Find("kid1"),iTween.Hash("x",-4.32f,"y",0.40f,"time",4.3f,"delay",4.5f,"islocal",true, "easetype", iTween.EaseType.linear));

		
		yield return new WaitForSeconds(6);
		GameObject.Find("kid1").SetActive(false);
		k1slide.SetActive(true);
		iTween.MoveTo(k1slide,iTween.Hash("x",-0.94f,"y",-0.46f,"time",1,"islocal",true, "easetype", iTween.EaseType.linear));
		GameObject.Find("slide").GetComponent<AudioSource>().Play();
		iTween.RotateTo(GameObject.Find("leg1a1"),iTween.Hash("z",50,"easetype", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("leg1b1"),iTween.Hash("z",50,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(k1slide,iTween.Hash("x",5.84f,"y",-1.94f,"time",2,"islocal",true, "easetype", iTween.EaseType.linear));
		// No further button is shown, so the next object, eased in with overshoot, is the
		// remaining control.
		iTween.MoveTo(next,iTween.Hash("y",-2.61f,"time",1,"islocal",true, "easetype", iTween.EaseType.easeOutBack));
	}



	//rotate
	IEnumerator rotateKid1(){
		// After the handler's first 0.3 s swing, each limb is sent to the opposite ±16 degree
		// angle and ping-pongs every 0.5 s, giving the walking motion.
		yield return new WaitForSeconds(0.3f);
		iTween.RotateTo(GameObject.Find("hand1"),iTween.Hash("z",16,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("hand2"),iTween.Hash("z",-16,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("leg1"),iTween.Hash("z",-16,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("leg2"),iTween.Hash("z",16,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype", iTween.EaseType.linear));
	}

	IEnumerator rotateKid2(){
		// Same limb loop for kid2's hand2a, hand2b, leg2a and leg2b.
		yield return new WaitForSeconds(0.3f);
		iTween.RotateTo(GameObject.Find("hand2a"),iTween.Hash("z",16,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("hand2b"),iTween.Hash("z",-16,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("leg2a"),iTween.Hash("z",-16,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("leg2b"),iTween.Hash("z",16,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype", iTween.EaseType.linear));
	}
	
	IEnumerator rotateKid3(){
		// Same limb loop for kid3's limbs, started by k3.
		yield return new WaitForSeconds(0.3f);
		iTween.RotateTo(GameObject.Find("hand3a"),iTween.Hash("z",16,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("hand3b"),iTween.Hash("z",-16,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("leg3a"),iTween.Hash("z",-16,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("leg3b"),iTween.Hash("z",16,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype", iTween.EaseType.linear));
	}
	
	IEnumerator rotateKid4(){
		// Same limb loop for kid4's limbs, started by k4.
		yield return new WaitForSeconds(0.3f);
		iTween.RotateTo(GameObject.Find("hand4a"),iTween.Hash("z",16,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("hand4b"),iTween.Hash("z",-16,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("leg4a"),iTween.Hash("z",-16,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("leg4b"),iTween.Hash("z",16,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype", iTween.EaseType.linear));
	}


}
