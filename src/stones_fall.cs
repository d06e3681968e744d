/*
 * Plays a scripted scene in three stages: while a held button sets a shared move flag, Update
 * scrolls the background and spins two tyres. Once the background passes x -25, the button hides
 * and the fall coroutine runs. fall drops the stones in three pairs, swaps the door objects, and
 * walks a kid figure across with swinging limbs. The strike methods turn leg objects and play a
 * sound, and selectgame may raise saved progress before loading scene 1. State is shared with
 * other code through GameManager.Instance flags and PlayerPrefs keys.
 */
using UnityEngine;
using System.Collections;

public class stones_fall : MonoBehaviour {
	public GameObject tyre1,tyre2;
	public 	GameObject btn;
	public GameObject stone6,stone5,stone4,stone3,stone2,stone1;
	public GameObject open1,open2,close2,close1,kid1,kid1front;
	public GameObject hand1,hand2,leg1,leg2;
	public GameObject kid1push,kid1leg,kid1btn;
	public GameObject kid2leg, kid3leg, kid4leg;
 	void Start () {
		// Fixes the camera to a 3:2 aspect, whatever the screen shape.
		Camera.main.aspect=1.5f;
		// Pulses the button between its current local scale and 1.2 on a ping-pong loop until the
		// object is hidden.
		iTween.ScaleTo(btn,iTween.Hash("x",1.2f,"y",1.2f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));

		GameManager.Instance.s1=false;
		GameManager.Instance.s2=true;
		GameManager.Instance.s3=true;
	}
	/// <summary>
	/// On press, sets move1 so Update drives the motion every frame, and clears stop1 to match.
	/// </summary>
	public void OnPointerDown1(){
		GameManager.Instance.move1=true;
		GameManager.Instance.stop1=false;
		GameObject.Find("bus_sound").GetComponent<AudioSource>().Play();
	}
	/// <summary>
	/// On release, clearing move1 stops Update issuing new tweens; the looping tyre rotations have
	/// to be stopped explicitly or they keep spinning.
	/// </summary>
	public void OnPointerUp1(){
		GameManager.Instance.move1=false;
		GameManager.Instance.stop1=true;
		iTween.Stop(tyre1);
		iTween.Stop(tyre2);
	}
	void Update () {
		if(GameManager.Instance.move1==true){
			// MoveUpdate is reapplied each frame, so the background advances only while the button
			// is held.
			iTween.MoveUpdate(GameObject.Find("bg1"),iTween.Hash("x",-25.5f,"time",4.5f,"easetype",iTween.EaseType.linear));
		
			iTween.RotateBy(tyre1,iTween.Hash("z",-40f,"speed",150f,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
			iTween.RotateBy(tyre2,iTween.Hash("z",-40f,"speed",150f,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));

			// The threshold of -25 is short of the -25.5 target, so it is crossed before the
			// easing ends. Clearing move1 here keeps fall from starting a second time.
			if(GameObject.Find("bg1").transform.localPosition.x< -25f){
				iTween.Stop(tyre1);
				iTween.Stop(tyre2);
				GameManager.Instance.move1=false;
				btn.SetActive(false);
				StartCoroutine("fall");
			}
		}

	}

	/// <summary>
	/// The 0.3 s delay outlasts the 0.1 s pose tweens set in fall, then hands and legs swing in
	/// opposite directions.
	/// </summary>
	IEnumerator rotateKid1(){
		yield return new WaitForSeconds (0.3f);
		iTween.RotateTo(hand1,iTween.Hash("z",16f,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(hand2,iTween.Hash("z",-16f,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(leg1,iTween.Hash("z",-16f,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(leg2,iTween.Hash("z",16f,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
	}

	/// <summary>
	/// Each wait is at least as long as the pair's longest move (2.6 s against 2.5 s; 2.5 s against
	/// 2 s), so Stop runs after landing and only ends leftover rotation.
	/// </summary>
	IEnumerator fall(){
		iTween.RotateBy(stone6,iTween.Hash("z",-40f,"speed",100f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(stone6,iTween.Hash("y",-2.14f,"time",2f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.RotateBy(stone5,iTween.Hash("z",-40f,"speed",100f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(stone5,iTween.Hash("y",-2.7f,"time",2.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (2.6f);
		iTween.Stop(stone5);
		iTween.Stop(stone6);
		iTween.RotateBy(stone4,iTween.Hash("z",-40f,"speed",100f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(stone4,iTween.Hash("y",-1.55f,"time",2f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.RotateBy(stone3,iTween.Hash("z",-40f,"speed",100f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(stone3,iTween.Hash("y",-1.82f,"time",2f,"islocal",true,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (2.5f);
		iTween.Stop(stone3);
		iTween.Stop(stone4);
		iTween.RotateBy(stone2,iTween.Hash("z",-40f,"speed",150f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(stone2,iTween.Hash("y",-1.25f,"time",2f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.RotateBy(stone1,iTween.Hash("z",-40f,"speed",150f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(stone1,iTween.Hash("y",-1.16f,"time",2f,"islocal",true,"easetype",iTween.EaseType.linear));

		yield return new WaitForSeconds (2.5f);
		iTween.Stop(stone1);
		iTween.Stop(stone2);

		yield return new WaitForSeconds (2.5f);
		close1.SetActive(false);
		close2.SetActive(false);
		open1.SetActive(true);
		open2.SetActive(true);
		GameObject.Find("door_s").GetComponent<AudioSource>().Play();
		GameObject.Find("kface1").SetActive(false);

		kid1.SetActive(true);
		iTween.MoveTo(kid1,iTween.Hash("y",-2.02f,"time",1f,"easetype",iTween.EaseType.linear));
		// kid1 is shown for only 0.1 s before kid1front replaces it, so most of its 1 s move is
		// never seen.
		yield return new WaitForSeconds (0.1f);
		kid1.SetActive(false);
		kid1front.SetActive(true);
		kid1btn.SetActive(true);
		iTween.RotateTo(hand1,iTween.Hash("z",-16f,"time",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(hand2,iTween.Hash("z",16f,"time",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(leg1,iTween.Hash("z",16f,"time",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(leg2,iTween.Hash("z",-16f,"time",0.1f,"easetype",iTween.EaseType.linear));
		StartCoroutine("rotateKid1");
		yield return new WaitForSeconds (0.5f);

		GameObject.Find("walk").GetComponent<AudioSource>().Play();
		iTween.MoveTo(kid1front,iTween.Hash("x",4.5f,"y",1.04f,"time",3.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		// The 3.6 s wait outlasts the 3.5 s walk, so the limbs reset only after kid1front arrives.
		yield return new WaitForSeconds (3.6f);
		iTween.RotateTo(hand1,iTween.Hash("z",0f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(hand2,iTween.Hash("z",0f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(leg1,iTween.Hash("z",0f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(leg2,iTween.Hash("z",0f,"easetype",iTween.EaseType.linear));

		GameObject.Find("walk").GetComponent<AudioSource>().Stop();

		// These colliders exist or are enabled only from this point on.
		stone5.AddComponent<BoxCollider>();
		kid1leg.GetComponent<BoxCollider>().enabled=true;
		GameObject.Find("hand2").transform.localPosition=new Vector2(2.45f,0.52f);
	}
	public void kid1strike(){
		Debug.Log("kick1");

		// kid1's leg turns to 20 degrees, while the other three turn to 45, all at speed 50.
		iTween.RotateTo(kid1leg,iTween.Hash("z",20f,"speed",50f,"easetype",iTween.EaseType.linear));
		GameObject.Find("amazing").GetComponent<AudioSource>().Play();

	}
	public void kid2strike(){
		Debug.Log("kick2");
		iTween.RotateTo(kid2leg,iTween.Hash("z",45f,"speed",50f,"easetype",iTween.EaseType.linear));
		GameObject.Find("amazing").GetComponent<AudioSource>().Play();
	}
	public void kid3strike(){
		Debug.Log("kick3");
		iTween.RotateTo(kid3leg,iTween.Hash("z",45f,"speed",50f,"easetype",iTween.EaseType.linear));
		GameObject.Find("amazing").GetComponent<AudioSource>().Play();
	}
	public void kid4strike(){

		Debug.Log("kick4");
		iTween.RotateTo(kid4leg,iTween.Hash("z",45f,"speed",50f,"easetype",iTween.EaseType.linear));
		GameObject.Find("amazing").GetComponent<AudioSource>().Play();

	}
	public void selectgame(){

		// Progress advances only when the current level equals level_info. For example, level 3
		// with level_info 3 gives 4, while replaying level 2 changes nothing.
		if(PlayerPrefs.GetInt("level")==PlayerPrefs.GetInt("level_info")){
			PlayerPrefs.SetInt("level_info",PlayerPrefs.GetInt("level_info")+1);

		}
			
		GameObject.Find("btn_sound").GetComponent<AudioSource>().Play();
		Application.LoadLevel(1);
		DorbeVan.ShowInterstitial();
	}
}
