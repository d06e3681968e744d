/*
 * Plays a scene where a bus drives in, opens its doors, and four kids walk to it one at a time.
 * Start runs the bus arrival on a timed coroutine. Each public kidN_move call animates one kid's
 * limbs. The kid only walks if the shared counter i shows every earlier kid has boarded. When
 * iTween finishes a walk it calls a delay method by name. That method moves the kid into the bus,
 * raises i, moves the object named "hand1" to the next kid and plays that kid's sound. After the
 * fourth kid the bus leaves and the next object slides into view.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class arrival : MonoBehaviour {

	/// <summary>
	/// Limb objects are grouped per kid: hand1/hand2/leg1/leg2 belong to kid1, and the a/b pairs
	/// belong to kids 2 to 4.
	/// </summary>
	public GameObject cloud,bus,close1,close2,open1,open2,tyre1,tyre2,kid1,kid1back,hand1,hand2,leg1,leg2;
	public GameObject kid2,kid2back,hand2a,hand2b,leg2a,leg2b,kid3,kid3back,hand3a,hand3b,leg3a,leg3b,kid4,kid4back,hand4a,hand4b,leg4a,leg4b;
	/// <summary>
	/// k1 to k4 are switched on one by one as each kid boards.
	/// </summary>
	public GameObject k1,k2,k3,k4,next,teacher;
	/// <summary>
	/// Counts how many kids have boarded, from 0 to 3; it stays 3 after the last kid. Each
	/// rotateKidN only starts its walk when i equals N-1, so kids must board in order.
	/// </summary>
	int i;
	// Use this for initialization
	IEnumerator Start () {
	 
		// Forces a 3:2 aspect so the fixed x and y targets below land in the same screen places on
		// any display.
		Camera.main.aspect=1.5f;

		DorbeVan.ShowAddBanner ( DorbeVan.TeldetixAdPostion.bottom );

		// The cloud loops its move forever; the bus move has no loop, so it stops at x = -0.55.
		iTween.MoveTo(cloud,iTween.Hash("x",-4.47f,"time",2f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		iTween.MoveTo(bus,iTween.Hash("x",-0.55f,"time",2.5f,"easetype",iTween.EaseType.linear));
		iTween.RotateBy(tyre1,iTween.Hash("z",-40f,"speed",150f,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
		iTween.RotateBy(tyre2,iTween.Hash("z",-40f,"speed",150f,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));

		GameObject.Find("silence").GetComponent<AudioSource>().Play();

		// Waits 2.6 s, just past the bus's 2.5 s drive. The doors swap and the tyres stop only
		// after the bus is still.
		yield return new WaitForSeconds(2.6f);
		close1.SetActive(false);
		close2.SetActive(false);
		open1.SetActive(true);
		open2.SetActive(true);
		// The tyre rotations loop, so they must be stopped explicitly.
		iTween.Stop(tyre1);
		iTween.Stop(tyre2);

		GameObject.Find("door_s").GetComponent<AudioSource>().Play();

		// Waits 2.5 s more before showing the object named "hand1" beside the first kid and
		// playing that kid's sound.
		yield return new WaitForSeconds(2.5f);

		// Looked up by name, not through the hand1 field.
		GameObject.Find("hand1").transform.localPosition=new Vector2(-1.72f,1f);
		
		GameObject.Find("forjim").GetComponent<AudioSource>().Play();

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Quickly swings the limbs to their start angles over 0.1 s, then hands off to rotateKid1. The
	/// walk sound and this swing run even when it is not this kid's turn.
	/// </summary>
	public void kid1_move(){
		GameObject.Find("walk").GetComponent<AudioSource>().Play();
		iTween.RotateTo(hand1, iTween.Hash("z", -16f,"time",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(hand2, iTween.Hash("z", 16f,"time",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(leg1, iTween.Hash("z", 16f,"time",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(leg2, iTween.Hash("z", -16f,"time",0.1f,"easetype",iTween.EaseType.linear));
		// Started by string name, so renaming the coroutine breaks this call without a compile
		// error.
		StartCoroutine("rotateKid1");
	}

	/// <summary>
	/// Waits 0.3 s so the 0.1 s start swing has finished before the ping-pong loop begins.
	/// </summary>
	IEnumerator rotateKid1(){
		yield return new WaitForSeconds(0.3f);
		// Only the first kid may walk while no one has boarded (i == 0).
		if(i==0){
			GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled=false;
			// Each limb swings from its current angle to the opposite sign and back every 0.5 s.
			// Arms and legs move in opposite directions.
			iTween.RotateTo(hand1, iTween.Hash("z", 16f,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
			iTween.RotateTo(hand2, iTween.Hash("z", -16f,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
			iTween.RotateTo(leg1, iTween.Hash("z", -16f,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
			iTween.RotateTo(leg2, iTween.Hash("z", 16f,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
			// Walks 3 s to local x = 1.21. On completion iTween sends "delay" to this object by
			// name.
			iTween.MoveTo(kid1,iTween.Hash("x",1.21f,"time",3f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","delay","OnCompleteTarget",this.gameObject));
		}
	}

	/// <summary>
	/// The 0.5 s pause comes before the sprite swaps from the front-facing kid to the back-facing
	/// one.
	/// </summary>
	IEnumerator delay(){
		yield return new WaitForSeconds(0.5f);
		// The limb loops keep running on the now-inactive kid1.
		kid1.SetActive(false);
		kid1back.SetActive(true);
		iTween.MoveTo(kid1back,iTween.Hash("x",1.26f,"y",0.26f,"time",2f,"delay",0.1f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(kid1back,iTween.Hash("x",0.2f,"y",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
		// The back sprite is hidden after 1.5 s, before its 2 s move ends, so the kid vanishes
		// while still moving into the door.
		yield return new WaitForSeconds(1.5f);
		kid1back.SetActive(false);
		GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();

		k1.SetActive(true);
		// Unlocks the second kid. Until this runs, kid2_move plays its sound and swing but does
		// not walk.
		i=1;
		// Moves the "hand1" object to the second kid and shows it again after rotateKid1 hid it.
		GameObject.Find("hand1").transform.localPosition=new Vector2(-2.63f,0.36f);
		GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("foralex").GetComponent<AudioSource>().Play();
	}

	/// <summary>
	/// Same steps as kid1_move, using the second kid's limbs and coroutine.
	/// </summary>
	public void kid2_move(){
		GameObject.Find("walk").GetComponent<AudioSource>().Play();
		iTween.RotateTo(hand2a, iTween.Hash("z", -16f,"time",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(hand2b, iTween.Hash("z", 16f,"time",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(leg2a, iTween.Hash("z", 16f,"time",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(leg2b, iTween.Hash("z", -16f,"time",0.1f,"easetype",iTween.EaseType.linear));
		StartCoroutine("rotateKid2");
	}

	/// <summary>
	/// Gated on i == 1, so it only works after delay has finished for the first kid.
	/// </summary>
	IEnumerator rotateKid2(){
		yield return new WaitForSeconds(0.3f);
		// Hides the shared "hand1" object while this kid walks.
		if(i==1){
			GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled=false;
			iTween.RotateTo(hand2a, iTween.Hash("z", 16f,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
			iTween.RotateTo(hand2b, iTween.Hash("z", -16f,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
			iTween.RotateTo(leg2a, iTween.Hash("z", -16f,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
			iTween.RotateTo(leg2b, iTween.Hash("z", 16f,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
			iTween.MoveTo(kid2,iTween.Hash("x",1.21f,"time",3f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","delay1","OnCompleteTarget",this.gameObject));
		}
	}

	/// <summary>
	/// Same as delay for the second kid, but with no 0.1 s start delay on the back sprite's move
	/// and scale.
	/// </summary>
	IEnumerator delay1(){
		yield return new WaitForSeconds(0.5f);
		kid2.SetActive(false);
		kid2back.SetActive(true);
		iTween.MoveTo(kid2back,iTween.Hash("x",1.26f,"y",0.26f,"time",2f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(kid2back,iTween.Hash("x",0.2f,"y",0.2f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1.5f);
		kid2back.SetActive(false);
		GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
		// Unlocks the third kid.
		i=2;
		k2.SetActive(true);
		GameObject.Find("hand1").transform.localPosition=new Vector2(-3.72f,1.36f);
		GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("forsana").GetComponent<AudioSource>().Play();
		
	}

	/// <summary>
	/// Same pattern for the third kid.
	/// </summary>
	public void kid3_move(){
		GameObject.Find("walk").GetComponent<AudioSource>().Play();
		iTween.RotateTo(hand3a, iTween.Hash("z", -16f,"time",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(hand3b, iTween.Hash("z", 16f,"time",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(leg3a, iTween.Hash("z", 16f,"time",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(leg3b, iTween.Hash("z", -16f,"time",0.1f,"easetype",iTween.EaseType.linear));
		StartCoroutine("rotateKid3");
	}
	
	/// <summary>
	/// Gated on i == 2.
	/// </summary>
	IEnumerator rotateKid3(){
		yield return new WaitForSeconds(0.3f);
		if(i==2){
			GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled=false;
			iTween.RotateTo(hand3a, iTween.Hash("z", 16f,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
			iTween.RotateTo(hand3b, iTween.Hash("z", -16f,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
			iTween.RotateTo(leg3a, iTween.Hash("z", -16f,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
			iTween.RotateTo(leg3b, iTween.Hash("z", 16f,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
			iTween.MoveTo(kid3,iTween.Hash("x",1.21f,"time",3f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","delay3","OnCompleteTarget",this.gameObject));
		}
	}
	
	/// <summary>
	/// Finishes the third kid and sets i = 3, which unlocks the fourth.
	/// </summary>
	IEnumerator delay3(){
		yield return new WaitForSeconds(0.5f);
		kid3.SetActive(false);
		kid3back.SetActive(true);
		iTween.MoveTo(kid3back,iTween.Hash("x",1.26f,"y",0.26f,"time",2f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(kid3back,iTween.Hash("x",0.2f,"y",0.2f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1.5f);
		kid3back.SetActive(false);
		GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
		i=3;
		k3.SetActive(true);
		GameObject.Find("hand1").transform.localPosition=new Vector2(-4.26f,0.27f);
		GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("formily").GetComponent<AudioSource>().Play();
	}
	
	/// <summary>
	/// Same pattern for the fourth and last kid.
	/// </summary>
	public void kid4_move(){
		GameObject.Find("walk").GetComponent<AudioSource>().Play();
		iTween.RotateTo(hand4a, iTween.Hash("z", -16f,"time",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(hand4b, iTween.Hash("z", 16f,"time",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(leg4a, iTween.Hash("z", 16f,"time",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(leg4b, iTween.Hash("z", -16f,"time",0.1f,"easetype",iTween.EaseType.linear));
		StartCoroutine("rotateKid4");
	}
	
	/// <summary>
	/// Gated on i == 3. i is never raised again, so a later kid4_move call can walk the
	/// already-hidden kid4 once more.
	/// </summary>
	IEnumerator rotateKid4(){
		yield return new WaitForSeconds(0.3f);
		if(i==3){
			GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled=false;
			iTween.RotateTo(hand4a, iTween.Hash("z", 16f,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
			iTween.RotateTo(hand4b, iTween.Hash("z", -16f,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
			iTween.RotateTo(leg4a, iTween.Hash("z", -16f,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
			iTween.RotateTo(leg4b, iTween.Hash("z", 16f,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
			iTween.MoveTo(kid4,iTween.Hash("x",1.21f,"time",3f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","delay4","OnCompleteTarget",this.gameObject));
		}
	}
	
	/// <summary>
	/// Ends the scene instead of pointing at another kid: the doors close, the teacher is hidden,
	/// and the bus leaves.
	/// </summary>
	IEnumerator delay4(){
		yield return new WaitForSeconds(0.5f);
		kid4.SetActive(false);
		kid4back.SetActive(true);
		iTween.MoveTo(kid4back,iTween.Hash("x",1.26f,"y",0.26f,"time",2f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(kid4back,iTween.Hash("x",0.2f,"y",0.2f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1.5f);
		kid4back.SetActive(false);
		GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
		// The "hand1" object is not moved or shown again after this point.
		k4.SetActive(true);
		open1.SetActive(false);
		open2.SetActive(false);
		close1.SetActive(true);
		close2.SetActive(true);

		// Hides the teacher object before the bus drives off.
		teacher.SetActive(false);

		// Waits 2 s after the doors close before the departure sound and move start.
		yield return new WaitForSeconds(2f);

		GameObject.Find("bus_sound").GetComponent<AudioSource>().Play();

		// Drives the bus from x = -0.55 to 11.36 over 3.5 s, to the right.
		iTween.MoveTo(bus,iTween.Hash("x",11.36f,"time",3.5f,"easetype",iTween.EaseType.linear));
		// easeOutBack overshoots slightly past local y = -4.5 before settling.
		iTween.MoveTo(next,iTween.Hash("y",-4.5f,"time",1f,"islocal",true,"easetype",iTween.EaseType.easeOutBack));
	
	}
	
	/// <summary>
	/// Unlocks the next level only when the current one is the highest unlocked. For example, level
	/// 3 with level_info 3 raises level_info to 4. Replaying level 2 with level_info 4 leaves it
	/// unchanged.
	/// </summary>
	public void nextscene(){

	// GetInt returns 0 for a missing key, so with neither key set, 0 == 0 and level_info becomes
	// 1.
	if(PlayerPrefs.GetInt("level") == PlayerPrefs.GetInt("level_info")){
		        PlayerPrefs.SetInt("level_info", PlayerPrefs.GetInt("level_info") + 1);
		    }

		// Loads the scene at build index 1, whatever the level.
		Application.LoadLevel(1);
	
	}
	


}
