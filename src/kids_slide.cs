/*
 * Plays a timed, one-shot intro sequence from a single Start coroutine. A cloud loops across the
 * top while four figures walk in one after another and stop at local x 4.2, 3.1, 2.1 and 0.9, each
 * with a walk sound and swinging limbs. The mountain and layer sprites gain 0.2 alpha at five
 * points along the way. Each figure's limb swing is finished by its own rotateKidN coroutine,
 * started by string name. After the last figure, tool slides in and gets a Drag component, step1's
 * collider is enabled and a hand3 object starts moving back and forth.
 */
using UnityEngine;
using System.Collections;

public class kids_slide : MonoBehaviour {
	
	/// <summary>
	/// Inspector references: each kid object is moved as a whole while its hand and leg objects are
	/// rotated on z, with hand1, hand2, leg1 and leg2 serving the first figure as the a/b pairs do
	/// the others.
	/// </summary>
	public GameObject mountain,layer,kid1,hand1,hand2,leg1,leg2,kid2;
	public GameObject hand2a,hand2b,leg2a,leg2b;
	public GameObject kid3,hand3a,hand3b,leg3a,leg3b;
	public GameObject kid4,hand4a,hand4b,leg4a,leg4b;
	public GameObject tool;
	public GameObject cloud1;
	
	// Use this for initialization
	IEnumerator Start () {
		// Forces a 3:2 camera aspect whatever the window shape.
		Camera.main.aspect = 1.5f;
		GameManager.Instance.t1 = false;
		GameManager.Instance.t2 = true;
		GameManager.Instance.t3 = true;
		GameManager.Instance.t4 = true;

		// Looping linear move: every 1.5 s cloud1 jumps back to its start and glides to local x
		// -5.62 again, for the life of the scene.
		iTween.MoveTo(cloud1,iTween.Hash("x",-5.62f,"time",1.5f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));


		// The sequence is paced by these waits, not by tween callbacks, so changing any tween time
		// or delay means adjusting the matching wait; summed, they put the final setup about 36.3
		// s after Start.
		yield return new WaitForSeconds (1.5f);
		// First of five identical steps that reset RGB to white and add 0.2 alpha to mountain and
		// layer; starting from alpha 0, the fifth step, after the last figure, reaches 1.
		mountain.GetComponent<SpriteRenderer>().color = new Color (1f, 1f, 1f, mountain.GetComponent<SpriteRenderer>().color.a+0.2f);
		layer.GetComponent<SpriteRenderer>().color = new Color (1f, 1f, 1f, layer.GetComponent<SpriteRenderer>().color.a+0.2f);
		yield return new WaitForSeconds (1.6f);

		// GameObject.Find needs an active object named walk with an AudioSource, or this line
		// throws; the same sound is started and stopped around each figure's walk.
		GameObject.Find ("walk").GetComponent<AudioSource>().Play();

		// Snaps the limbs to an opposed ±16° pose in 0.1 s; rotateKid1 then ping-pongs each one to
		// the opposite sign, so the limbs swing between -16° and +16°.
		iTween.RotateTo(hand1,iTween.Hash("z",-16f,"time",.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(hand2,iTween.Hash("z",16f,"time",.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(leg1,iTween.Hash("z",16f,"time",.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(leg2,iTween.Hash("z",-16f,"time",.1f,"easetype",iTween.EaseType.linear));
		// String-based StartCoroutine looks the method up by name, so renaming rotateKid1 means
		// changing this string too.
		StartCoroutine ("rotateKid1");
		
		// A 4 s linear move after a 0.5 s delay ends at 4.5 s, just inside the 4.6 s wait that
		// follows.
		iTween.MoveTo(kid1,iTween.Hash("x",4.2f,"y",-0.3f,"time",4f,"delay",.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (4.6f);
		
		mountain.GetComponent<SpriteRenderer>().color = new Color (1f, 1f, 1f, mountain.GetComponent<SpriteRenderer>().color.a+0.2f);
		layer.GetComponent<SpriteRenderer>().color = new Color (1f, 1f, 1f,layer.GetComponent<SpriteRenderer>().color.a+0.2f);
		GameObject.Find ("walk").GetComponent<AudioSource>().Stop();

		// No time is given here, so iTween's default duration applies to this return to 0°.
		iTween.RotateTo(hand1,iTween.Hash("z",0f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(hand2,iTween.Hash("z",0f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(leg1,iTween.Hash("z",0f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(leg2,iTween.Hash("z",0f,"easetype",iTween.EaseType.linear));
		
		// Pause before the second figure starts.
		yield return new WaitForSeconds (4.6f);


		GameObject.Find ("walk").GetComponent<AudioSource>().Play();
		iTween.RotateTo(hand2a,iTween.Hash("z",-16f,"time",.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(hand2b,iTween.Hash("z",16f,"time",.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(leg2a,iTween.Hash("z",16f,"time",.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(leg2b,iTween.Hash("z",-16f,"time",.1f,"easetype",iTween.EaseType.linear));
		StartCoroutine ("rotateKid2");

		// Stops at x 3.1, left of the first figure; this move also ends at 4.5 s, while this step
		// waits 5 s.
		iTween.MoveTo(kid2,iTween.Hash("x",3.1f,"y",-0.3f,"time",4f,"delay",.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (5f);
		
		mountain.GetComponent<SpriteRenderer>().color = new Color (1f, 1f, 1f, mountain.GetComponent<SpriteRenderer>().color.a+0.2f);
		layer.GetComponent<SpriteRenderer>().color = new Color (1f, 1f, 1f,layer.GetComponent<SpriteRenderer>().color.a+0.2f);
		GameObject.Find ("walk").GetComponent<AudioSource>().Stop();
		
		iTween.RotateTo(hand2a,iTween.Hash("z",0f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(hand2b,iTween.Hash("z",0f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(leg2a,iTween.Hash("z",0f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(leg2b,iTween.Hash("z",0f,"easetype",iTween.EaseType.linear));
		
		yield return new WaitForSeconds (5.1f);


		GameObject.Find ("walk").GetComponent<AudioSource>().Play();
		iTween.RotateTo(hand3a,iTween.Hash("z",-16f,"time",.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(hand3b,iTween.Hash("z",16f,"time",.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(leg3a,iTween.Hash("z",16f,"time",.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(leg3b,iTween.Hash("z",-16f,"time",.1f,"easetype",iTween.EaseType.linear));
		StartCoroutine ("rotateKid3");

		// Third figure stops at x 2.1.
		iTween.MoveTo(kid3,iTween.Hash("x",2.1f,"y",-0.3f,"time",4f,"delay",.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (4.6f);
		mountain.GetComponent<SpriteRenderer>().color = new Color (1f, 1f, 1f, mountain.GetComponent<SpriteRenderer>().color.a+0.2f);
		layer.GetComponent<SpriteRenderer>().color = new Color (1f, 1f, 1f,layer.GetComponent<SpriteRenderer>().color.a+0.2f);
		GameObject.Find ("walk").GetComponent<AudioSource>().Stop();
		
		iTween.RotateTo(hand3a,iTween.Hash("z",0f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(hand3b,iTween.Hash("z",0f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(leg3a,iTween.Hash("z",0f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(leg3b,iTween.Hash("z",0f,"easetype",iTween.EaseType.linear));
		
		yield return new WaitForSeconds (4.7f);

		GameObject.Find ("walk").GetComponent<AudioSource>().Play();
		iTween.RotateTo(hand4a,iTween.Hash("z",-16f,"time",.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(hand4b,iTween.Hash("z",16f,"time",.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(leg4a,iTween.Hash("z",16f,"time",.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(leg4b,iTween.Hash("z",-16f,"time",.1f,"easetype",iTween.EaseType.linear));
		StartCoroutine ("rotateKid4");
		
		// Fourth and last figure stops at x 0.9, completing the row from right to left.
		iTween.MoveTo(kid4,iTween.Hash("x",0.9f,"y",-0.3f,"time",4f,"delay",.5f,"islocal",true,"easetype",iTween.EaseType.linear));

		yield return new WaitForSeconds (4.6f);
		mountain.GetComponent<SpriteRenderer>().color = new Color (1f, 1f, 1f, mountain.GetComponent<SpriteRenderer>().color.a+0.2f);
		layer.GetComponent<SpriteRenderer>().color = new Color (1f, 1f, 1f,layer.GetComponent<SpriteRenderer>().color.a+0.2f);
		GameObject.Find ("walk").GetComponent<AudioSource>().Stop();
		
		iTween.RotateTo(hand4a,iTween.Hash("z",0f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(hand4b,iTween.Hash("z",0f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(leg4a,iTween.Hash("z",0f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(leg4b,iTween.Hash("z",0f,"easetype",iTween.EaseType.linear));
		// With the last figure in place, the sequence switches from animation to the interactive
		// part.
		GameObject.Find ("snowfall").GetComponent<AudioSource>().Play();
		iTween.MoveTo(tool,iTween.Hash("x",3.6f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
		// tool gets its Drag component only now, after its slide toward local x 3.6 has begun.
		tool.AddComponent<Drag>();
		// Find only returns active objects, so step1 must be active with a BoxCollider for this to
		// run.
		GameObject.Find ("step1").GetComponent<BoxCollider>().enabled = true;

		// hand3 is found by name and is a different object from the hand3a and hand3b fields;
		// assigning a Vector2 sets local z to 0 before it ping-pongs between x 3.27 and -2.09
		// every 1.5 s.
		GameObject.Find("hand3").transform.localPosition = new Vector2(3.27f,-2.27f);
		iTween.MoveTo(GameObject.Find("hand3"),iTween.Hash("x",-2.09f,"time",1.5f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Finishes the limb swing started in Start: the 0.3 s wait outlasts the 0.1 s opening pose,
	/// and each ping-pong leg then takes 0.5 s; the next three coroutines do the same for the other
	/// figures.
	/// </summary>
	IEnumerator rotateKid1(){
		yield return new WaitForSeconds (.3f);
		iTween.RotateTo(hand1,iTween.Hash("z",16f,"time",.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(hand2,iTween.Hash("z",-16f,"time",.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(leg1,iTween.Hash("z",-16f,"time",.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(leg2,iTween.Hash("z",16f,"time",.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
	}
	IEnumerator rotateKid2(){
		yield return new WaitForSeconds (.3f);
		iTween.RotateTo(hand2a,iTween.Hash("z",16f,"time",.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(hand2b,iTween.Hash("z",-16f,"time",.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(leg2a,iTween.Hash("z",-16f,"time",.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(leg2b,iTween.Hash("z",16f,"time",.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
	}
	IEnumerator rotateKid3(){
		yield return new WaitForSeconds (.3f);
		iTween.RotateTo(hand3a,iTween.Hash("z",16f,"time",.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(hand3b,iTween.Hash("z",-16f,"time",.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(leg3a,iTween.Hash("z",-16f,"time",.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(leg3b,iTween.Hash("z",16f,"time",.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
	}
	/// <summary>
	/// Signs mirror the opening pose in Start, so hand4a and leg4b swing together, opposite hand4b
	/// and leg4a.
	/// </summary>
	IEnumerator rotateKid4(){
		yield return new WaitForSeconds (.3f);
		iTween.RotateTo(hand4a,iTween.Hash("z",16f,"time",.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(hand4b,iTween.Hash("z",-16f,"time",.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(leg4a,iTween.Hash("z",-16f,"time",.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(leg4b,iTween.Hash("z",16f,"time",.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		
	}
	
}
