/*
 * Runs a timed seesaw-and-swing scene with iTween. On start three kids walk in, and when kid2
 * arrives comp1 stops their walk poses and shows the first pulsing button. The public methods
 * kid2_swing, kid3_swing and kid4_swing each seat a kid on the swing object and show swingbtn.
 * swing_start then rocks the swing and uses the counter i to run fall, fall1 and fall2 in turn;
 * each one ends by showing the next button or, the third time, the gift. Scene objects are fetched
 * by exact name with GameObject.Find, which finds only active objects, so renaming or deactivating
 * one breaks the steps that use it. All timing comes from iTween durations and coroutine waits, so
 * changing one delay can let a step start before the motion it follows has finished.
 */
using UnityEngine;
using System.Collections;

public class seesaw : MonoBehaviour
{
	/// <summary>
	/// Slides forever in Start; nothing else in this class touches it.
	/// </summary>
	public GameObject cloud1;
	public GameObject kid1;
	public GameObject kid2;
	public GameObject kid3;
	public GameObject kid4;

	/// <summary>
	/// Parent of whichever kid is seated, so that kid rotates with it; also the target of every
	/// swing rotation in swing_start and the fall coroutines.
	/// </summary>
	public GameObject swing;
	/// <summary>
	/// Shown and pulsed after each seating step, and hidden again by swing_start.
	/// </summary>
	public GameObject swingbtn;
	/// <summary>
	/// btn2, btn3 and btn4 are enabled in that order by comp1, fall and fall1, and each is hidden
	/// by the matching kidN_swing method.
	/// </summary>
	public GameObject btn4;
	public GameObject btn2;
	public GameObject btn3;
/// <summary>
/// At the end of fall2, gift slides in and gets a Drag component, while gift1 only has its
/// BoxCollider enabled.
/// </summary>
public GameObject gift;
public GameObject gift1;

/// <summary>
/// Counts calls to swing_start. The values 1, 2 and 3 pick fall, fall1 and fall2, and any later
/// call rocks the swing without starting another sequence.
/// </summary>
int i;
	// Use this for initialization
	void Start ()
	{


		// Fixes the main camera's projection to a 3:2 aspect instead of the window's own.
		Camera.main.aspect=1.5f;
		// LoopType.loop sends the cloud back to its starting point and slides it to local x -7.72
		// again every 1.5 s, without end.
		iTween.MoveTo(cloud1,iTween.Hash("x",-7.72f,"time",1.5f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));

// Each kid's entry follows the same recipe: hands and legs snap to ±16 degrees in 0.1 s,
// rotateKidN swings them to the opposite sign after 0.3 s, and the body moves for 4.5 s. Playing
// walk again for each kid restarts the same AudioSource rather than layering copies.
GameObject.Find("walk").GetComponent<AudioSource>().Play();
iTween.RotateTo(GameObject.Find("hand2a"),iTween.Hash("z",-16,"time",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("hand2b"),iTween.Hash("z",16,"time",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("leg2a"),iTween.Hash("z",16,"time",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("leg2b"),iTween.Hash("z",-16,"time",0.1f,"easetype",iTween.EaseType.linear));
		StartCoroutine("rotateKid2");
		// Only kid2's move has an OnComplete. Because kid3 and kid4 use the same 4.5 s, comp1 also
		// ends their walk poses when it fires. Changing one duration alone leaves a kid walking in
		// place or standing still while still moving.
		iTween.MoveTo(kid2,iTween.Hash("x",2.83f,"time",4.5f,"islocal",true,"easetype",iTween.EaseType.linear,"OnComplete","comp1","OnCompleteTarget",gameObject));

GameObject.Find("walk").GetComponent<AudioSource>().Play();
iTween.RotateTo(GameObject.Find("hand3a"),iTween.Hash("z",-16,"time",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("hand3b"),iTween.Hash("z",16,"time",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("leg3a"),iTween.Hash("z",16,"time",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("leg3b"),iTween.Hash("z",-16,"time",0.1f,"easetype",iTween.EaseType.linear));
		StartCoroutine("rotateKid3");
		iTween.MoveTo(kid3,iTween.Hash("x",-2.12f,"time",4.5f,"islocal",true,"easetype",iTween.EaseType.linear));

GameObject.Find("walk").GetComponent<AudioSource>().Play();
iTween.RotateTo(GameObject.Find("hand4a"),iTween.Hash("z",-16,"time",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("hand4b"),iTween.Hash("z",16,"time",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("leg4a"),iTween.Hash("z",16,"time",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("leg4b"),iTween.Hash("z",-16,"time",0.1f,"easetype",iTween.EaseType.linear));
		StartCoroutine("rotateKid4");
		iTween.MoveTo(kid4,iTween.Hash("x",-3.39f,"time",4.5f,"islocal",true,"easetype",iTween.EaseType.linear));

GameObject.Find("competition").GetComponent<AudioSource>().Play();
	}
/// <summary>
/// Called by iTween on this object when kid2's entry move ends. Rotating every limb to 0 replaces
/// the looping walk tweens started by rotateKid2, rotateKid3 and rotateKid4, leaving the kids
/// standing. No time is given, so iTween's default duration applies.
/// </summary>
public void comp1()
{
	iTween.RotateTo(GameObject.Find("leg2a"),iTween.Hash("z",0,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("leg2b"),iTween.Hash("z",0,"easetype",iTween.EaseType.linear));
		
		iTween.RotateTo(GameObject.Find("hand2a"),iTween.Hash("z",0,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("hand2b"),iTween.Hash("z",0,"easetype",iTween.EaseType.linear));

	iTween.RotateTo(GameObject.Find("leg3a"),iTween.Hash("z",0,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("leg3b"),iTween.Hash("z",0,"easetype",iTween.EaseType.linear));
		
		iTween.RotateTo(GameObject.Find("hand3a"),iTween.Hash("z",0,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("hand3b"),iTween.Hash("z",0,"easetype",iTween.EaseType.linear));

	iTween.RotateTo(GameObject.Find("leg4a"),iTween.Hash("z",0,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("leg4b"),iTween.Hash("z",0,"easetype",iTween.EaseType.linear));
		
		iTween.RotateTo(GameObject.Find("hand4a"),iTween.Hash("z",0,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("hand4b"),iTween.Hash("z",0,"easetype",iTween.EaseType.linear));
	// hand4 is a separate object from hand4a and hand4b. It is placed at a fixed local spot here,
	// moved again by fall and fall1, and its sprite is hidden by each kidN_swing.
	GameObject.Find("hand4").transform.localPosition=new Vector2(2.96f,1.3f);

// A 0.001 s ScaleTo to local x -0.4 flips kid2 to face the other way almost at once. fall sets it
// back to 0.4, so the code expects a horizontal scale magnitude of 0.4.
iTween.ScaleTo(kid2,iTween.Hash("x",-0.4,"time",0.001f,"islocal",true,"easetype",iTween.EaseType.linear));
btn2.SetActive(true);
// pingPong keeps the button pulsing between its current scale and 1.2 until it is deactivated.
iTween.ScaleTo(btn2,iTween.Hash("x",1.2,"y",1.2f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
}
/// <summary>
/// Must follow comp1, since kid2 has to be at its arrival spot. Must precede the first swing_start,
/// whose fall moves kid2 in swing-local space.
/// </summary>
public void kid2_swing()
{
	btn2.SetActive(false);
	GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled=false;
	// Raises kid2's sprites, giving hand2b and leg2a (22 and 21) precedence over hand2a and leg2b
	// (18). fall drops leg2a to 15 when kid2 gets off.
	kid2.GetComponent<SpriteRenderer>().sortingOrder=22;
	GameObject.Find("hand2a").GetComponent<SpriteRenderer>().sortingOrder=18;
		GameObject.Find("hand2b").GetComponent<SpriteRenderer>().sortingOrder=22;
		GameObject.Find("leg2a").GetComponent<SpriteRenderer>().sortingOrder=21;
		GameObject.Find("leg2b").GetComponent<SpriteRenderer>().sortingOrder=18;
	
	
	
	// At 500 degrees per second, bending from 0 to -50 takes about 0.1 s; the other limbs return
	// to 0.
	iTween.RotateTo(GameObject.Find("leg2a"),iTween.Hash("z",-50f,"speed",500,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("leg2b"),iTween.Hash("z",0,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("hand2a"),iTween.Hash("z",0,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("hand2b"),iTween.Hash("z",0,"easetype",iTween.EaseType.linear));
	// Assigning parent keeps kid2's world position. From here kid2 follows the swing's rotation,
	// and the islocal moves in fall are measured in the swing's space.
	kid2.transform.parent=swing.transform;
	swingbtn.SetActive(true);
iTween.ScaleTo(swingbtn,iTween.Hash("x",1.2,"y",1.2f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
}
/// <summary>
/// Each fall coroutine later issues its own RotateTo on the swing, which takes over from this
/// ping-pong, so the free rocking lasts about 2 s before the tilt.
/// </summary>
public void swing_start()
{
	GameObject.Find("swing").GetComponent<AudioSource>().Play();
	// Turns at 20 degrees per second toward z -12, then goes back and forth between the start
	// angle and -12.
	iTween.RotateTo(swing,iTween.Hash("z",-12f,"speed",20f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
	swingbtn.SetActive(false);
// Example: the first press sets i to 1 and runs fall (kid2), the second runs fall1, and the third
// runs fall2.
i++;
if(i==1){
StartCoroutine("fall");
}
if(i==2){
StartCoroutine("fall1");
}
if(i==3){
StartCoroutine("fall2");
}
}
	/// <summary>
	/// Timeline after the call: 2 s of rocking, then a tilt to z 30. At 3 s kid2 hops in two short
	/// swing-local moves, and at 3.7 s the swing eases to 7 while hand3b rises to 120. At 4.7 s
	/// kid2 rejoins see_saw and is reset, and at 5.7 s kid2 walks off and btn3 appears.
	/// </summary>
	IEnumerator fall()
	{
		Debug.Log("1");
yield return new WaitForSeconds(2f);
iTween.RotateTo(swing,iTween.Hash("z",30,"speed",20f,"easetype",iTween.EaseType.linear));
yield return new WaitForSeconds(1f);
iTween.MoveTo(kid2,iTween.Hash("x",1.12f,"y",1.73f,"time",0.1f,"islocal",true,"easetype",iTween.EaseType.linear));
yield return new WaitForSeconds(0.3f);
iTween.MoveTo(kid2,iTween.Hash("x",1.43f,"y",1.55f,"time",0.2f,"islocal",true,"easetype",iTween.EaseType.linear));
	yield return new WaitForSeconds(0.4f);
	iTween.RotateTo(swing,iTween.Hash("z",7,"speed",20f,"easetype",iTween.EaseType.linear));
	iTween.RotateTo(GameObject.Find("hand3b"),iTween.Hash("z",120f,"easetype",iTween.EaseType.linear));
	yield return new WaitForSeconds(1f);
	// Reparenting to see_saw detaches kid2 from the swing but keeps its world position. The reset
	// rotation and the later islocal walk to x 6.04, y -0.1 are then in see_saw's space.
	kid2.transform.parent=GameObject.Find("see_saw").transform;
	iTween.RotateTo(GameObject.Find("leg2a"),iTween.Hash("z",0,"speed",500,"easetype",iTween.EaseType.linear));
	GameObject.Find("leg2a").GetComponent<SpriteRenderer>().sortingOrder=15;
	// Restores the 0.4 facing that comp1 set to -0.4.
	iTween.ScaleTo(kid2,iTween.Hash("x",0.4,"time",0.001f,"islocal",true,"easetype",iTween.EaseType.linear));
	iTween.RotateTo(kid2,iTween.Hash("z",0,"speed",500,"easetype",iTween.EaseType.linear));
	
	GameObject.Find("male").GetComponent<AudioSource>().Play();
	yield return new WaitForSeconds(1f);
GameObject.Find("walk").GetComponent<AudioSource>().Play();
iTween.RotateTo(GameObject.Find("hand2a"),iTween.Hash("z",-16,"time",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("hand2b"),iTween.Hash("z",16,"time",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("leg2a"),iTween.Hash("z",16,"time",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("leg2b"),iTween.Hash("z",-16,"time",0.1f,"easetype",iTween.EaseType.linear));
		// Same walk recipe as in Start, this time carrying kid2 off toward positive x.
		StartCoroutine("rotateKid2");
		iTween.MoveTo(kid2,iTween.Hash("x",6.04f,"y",-0.1f,"time",4.5f,"islocal",true,"easetype",iTween.EaseType.linear));
// Lowers the hand3b raised at 3.7 s, then shows hand4 and btn3 for the kid3_swing step.
iTween.RotateTo(GameObject.Find("hand3b"),iTween.Hash("z",0,"easetype",iTween.EaseType.linear));
GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled=true;
GameObject.Find("hand4").transform.localPosition=new Vector2(-2.02f,1.3f);
btn3.SetActive(true);
iTween.ScaleTo(btn3,iTween.Hash("x",1.2,"y",1.2f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	}
	/// <summary>
	/// Same timeline as fall, mirrored. The swing tilts to -30 and then -7, kid1 hops to negative
	/// local x, and hand4b is raised. kid1 then gets new sorting orders, plays female instead of
	/// male, walks to x 6.49, and btn4 is shown.
	/// </summary>
	IEnumerator fall1()
	{
		Debug.Log("2");
yield return new WaitForSeconds(2f);
iTween.RotateTo(swing,iTween.Hash("z",-30,"speed",20f,"easetype",iTween.EaseType.linear));
yield return new WaitForSeconds(1f);
iTween.MoveTo(kid1,iTween.Hash("x",-1.55f,"y",1.7f,"time",0.1f,"islocal",true,"easetype",iTween.EaseType.linear));
yield return new WaitForSeconds(0.3f);
iTween.MoveTo(kid1,iTween.Hash("x",-1.89f,"y",1.5f,"time",0.2f,"islocal",true,"easetype",iTween.EaseType.linear));
	yield return new WaitForSeconds(0.4f);
	iTween.RotateTo(swing,iTween.Hash("z",-7,"speed",20f,"easetype",iTween.EaseType.linear));
	iTween.RotateTo(GameObject.Find("hand4b"),iTween.Hash("z",120f,"easetype",iTween.EaseType.linear));
	yield return new WaitForSeconds(1f);
	// kid1's limbs are named hand1, hand2, leg1 and leg2, not the lettered pattern the other kids
	// use.
	kid1.transform.parent=GameObject.Find("see_saw").transform;
	iTween.RotateTo(GameObject.Find("leg1"),iTween.Hash("z",0,"speed",500,"easetype",iTween.EaseType.linear));
	GameObject.Find("leg1").GetComponent<SpriteRenderer>().sortingOrder=15;
	// kid1's head, lens, eyes and hair sprites use unnumbered names, so these Find calls depend on
	// no other active object sharing them.
	GameObject.Find("head").GetComponent<SpriteRenderer>().sortingOrder=17;
		GameObject.Find("lens").GetComponent<SpriteRenderer>().sortingOrder=16;
		GameObject.Find("eyes").GetComponent<SpriteRenderer>().sortingOrder=15;
		GameObject.Find("hair").GetComponent<SpriteRenderer>().sortingOrder=18;
		GameObject.Find("hair1").GetComponent<SpriteRenderer>().sortingOrder=18;
		// Uses 800 degrees per second, faster than the 500 used for kid2 and kid3.
		iTween.RotateTo(kid1,iTween.Hash("z",0,"speed",800,"easetype",iTween.EaseType.linear));
GameObject.Find("female").GetComponent<AudioSource>().Play();
	yield return new WaitForSeconds(1f);
GameObject.Find("walk").GetComponent<AudioSource>().Play();
iTween.RotateTo(GameObject.Find("hand1"),iTween.Hash("z",-16,"time",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("hand2"),iTween.Hash("z",16,"time",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("leg1"),iTween.Hash("z",16,"time",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("leg2"),iTween.Hash("z",-16,"time",0.1f,"easetype",iTween.EaseType.linear));
		StartCoroutine("rotateKid1");
		iTween.MoveTo(kid1,iTween.Hash("x",6.49f,"time",4.5f,"islocal",true,"easetype",iTween.EaseType.linear));
iTween.RotateTo(GameObject.Find("hand4b"),iTween.Hash("z",0,"easetype",iTween.EaseType.linear));
GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled=true;
GameObject.Find("hand4").transform.localPosition=new Vector2(-3.2f,1.3f);
btn4.SetActive(true);
iTween.ScaleTo(btn4,iTween.Hash("x",1.2,"y",1.2f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	}
	/// <summary>
	/// Repeats fall's swing tilts and kid3 hops at the same local offsets and times, but without a
	/// voice clip or a raised hand3b. Then it closes the scene: hand4b rises, winner plays, hand4b
	/// squashes, and the gift becomes draggable.
	/// </summary>
	IEnumerator fall2()
	{
		Debug.Log("3");
yield return new WaitForSeconds(2f);
iTween.RotateTo(swing,iTween.Hash("z",30,"speed",20f,"easetype",iTween.EaseType.linear));
yield return new WaitForSeconds(1f);
iTween.MoveTo(kid3,iTween.Hash("x",1.12f,"y",1.73f,"time",0.1f,"islocal",true,"easetype",iTween.EaseType.linear));
yield return new WaitForSeconds(0.3f);
iTween.MoveTo(kid3,iTween.Hash("x",1.43f,"y",1.55f,"time",0.2f,"islocal",true,"easetype",iTween.EaseType.linear));
	yield return new WaitForSeconds(0.4f);
	iTween.RotateTo(swing,iTween.Hash("z",7f,"speed",20f,"easetype",iTween.EaseType.linear));
	yield return new WaitForSeconds(1f);
	kid3.transform.parent=GameObject.Find("see_saw").transform;
	iTween.RotateTo(GameObject.Find("leg3a"),iTween.Hash("z",0,"speed",500,"easetype",iTween.EaseType.linear));
	GameObject.Find("leg3a").GetComponent<SpriteRenderer>().sortingOrder=15;
	iTween.ScaleTo(kid3,iTween.Hash("x",0.4,"time",0.001f,"islocal",true,"easetype",iTween.EaseType.linear));
	iTween.RotateTo(kid3,iTween.Hash("z",0,"speed",500,"easetype",iTween.EaseType.linear));
	yield return new WaitForSeconds(1f);
GameObject.Find("walk").GetComponent<AudioSource>().Play();
iTween.RotateTo(GameObject.Find("hand3a"),iTween.Hash("z",-16,"time",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("hand3b"),iTween.Hash("z",16,"time",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("leg3a"),iTween.Hash("z",16,"time",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("leg3b"),iTween.Hash("z",-16,"time",0.1f,"easetype",iTween.EaseType.linear));
		StartCoroutine("rotateKid3");
		iTween.MoveTo(kid3,iTween.Hash("x",6.04f,"y",-0.1f,"time",4.5f,"islocal",true,"easetype",iTween.EaseType.linear));
// At 100 degrees per second, rising from 0 to 100 takes about 1 s, which the following wait
// matches.
iTween.RotateTo(GameObject.Find("hand4b"),iTween.Hash("z",100f,"speed",100f,"easetype",iTween.EaseType.linear));
yield return new WaitForSeconds(1f);
	//winner	
	GameObject.Find("winner").GetComponent<AudioSource>().Play();
	// Squashes hand4b to y 0.85 over 0.5 s, then after 0.6 s stretches it back to 1 over 0.9 s.
	iTween.ScaleTo(GameObject.Find("hand4b"),iTween.Hash("y",0.85f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
	yield return new WaitForSeconds(0.6f);
	iTween.ScaleTo(GameObject.Find("hand4b"),iTween.Hash("y",1f,"time",0.9f,"islocal",true,"easetype",iTween.EaseType.linear));
	// Sets kid4 and its legs back to 0, undoing the +50 seat pose from delay2, and lowers leg4a
	// from the 21 set there to 18.
	iTween.RotateTo(kid4,iTween.Hash("z",0,"time",0.1f,"easetype",iTween.EaseType.linear));
	iTween.RotateTo(GameObject.Find("leg4a"),iTween.Hash("z",0,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("leg4b"),iTween.Hash("z",0,"easetype",iTween.EaseType.linear));
	GameObject.Find("leg4a").GetComponent<SpriteRenderer>().sortingOrder=18;
		iTween.RotateTo(GameObject.Find("hand4b"),iTween.Hash("z",0,"easetype",iTween.EaseType.linear));
	
	// After 4.6 s the gift slides to local x 3.62 in 1 s. hand4 reappears at (3.61, 0.94) and
	// slides to x 0.71 and back every 1.5 s without end.
	yield return new WaitForSeconds(4.6f);
	iTween.MoveTo(gift,iTween.Hash("x",3.62f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
	GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled=true;
	GameObject.Find("hand4").transform.localPosition=new Vector2(3.61f,0.94f);
	iTween.MoveTo(GameObject.Find("hand4"),iTween.Hash("x",0.71f,"time",1.5f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	// fall2 runs only when i is exactly 3, so Drag is added to gift once.
	gift.AddComponent<Drag>();
	gift1.GetComponent<BoxCollider>().enabled=true;
}
/// <summary>
/// Walks kid4 for 3 s to local x -0.28, then delay2 seats it.
/// </summary>
public void kid4_swing()
{
	btn4.SetActive(false);
	GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled=false;
	GameObject.Find("walk").GetComponent<AudioSource>().Play();
iTween.RotateTo(GameObject.Find("hand4a"),iTween.Hash("z",-16,"time",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("hand4b"),iTween.Hash("z",16,"time",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("leg4a"),iTween.Hash("z",16,"time",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("leg4b"),iTween.Hash("z",-16,"time",0.1f,"easetype",iTween.EaseType.linear));
		StartCoroutine("rotateKid4");
		iTween.MoveTo(kid4,iTween.Hash("x",-0.28f,"time",3f,"islocal",true,"easetype",iTween.EaseType.linear));
	StartCoroutine("delay2");	
}
/// <summary>
/// Waits 3.5 s, which is 0.5 s after the 3 s walk ends, so kid4 is standing still before being
/// seated. Unlike kid2 and kid3, kid4 is not flipped, and leg4a bends to +50 rather than -50.
/// </summary>
IEnumerator delay2()
{			
yield return new WaitForSeconds(3.5f);
kid4.GetComponent<SpriteRenderer>().sortingOrder=22;
	GameObject.Find("hand4a").GetComponent<SpriteRenderer>().sortingOrder=18;
		GameObject.Find("hand4b").GetComponent<SpriteRenderer>().sortingOrder=23;
		GameObject.Find("leg4a").GetComponent<SpriteRenderer>().sortingOrder=21;
		GameObject.Find("leg4b").GetComponent<SpriteRenderer>().sortingOrder=18;
		// Head, hair and lens are raised to 23 or 24 so they stay above the body at 22 and beside
		// hand4b at 23.
		GameObject.Find("head4a").GetComponent<SpriteRenderer>().sortingOrder=23;
		GameObject.Find("hair4a").GetComponent<SpriteRenderer>().sortingOrder=24;
		GameObject.Find("lens4a").GetComponent<SpriteRenderer>().sortingOrder=23;
		iTween.RotateTo(GameObject.Find("leg4a"),iTween.Hash("z",50f,"speed",500,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("leg4b"),iTween.Hash("z",0,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("hand4a"),iTween.Hash("z",0,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("hand4b"),iTween.Hash("z",0,"easetype",iTween.EaseType.linear));
		// Seated kid4 stays a child of the swing; fall2 only rotates it upright.
		kid4.transform.parent=swing.transform;
	
	// Reopens the swing step; the next swing_start call sets i to 3 and runs fall2.
	swingbtn.SetActive(true);
iTween.ScaleTo(swingbtn,iTween.Hash("x",1.2,"y",1.2f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));

}
/// <summary>
/// Same pattern as kid4_swing for kid3: a 3 s walk to local x 2.76, then delay1 seats it.
/// </summary>
public void kid3_swing()
{
	btn3.SetActive(false);
	GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled=false;
	GameObject.Find("walk").GetComponent<AudioSource>().Play();
iTween.RotateTo(GameObject.Find("hand3a"),iTween.Hash("z",-16,"time",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("hand3b"),iTween.Hash("z",16,"time",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("leg3a"),iTween.Hash("z",16,"time",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("leg3b"),iTween.Hash("z",-16,"time",0.1f,"easetype",iTween.EaseType.linear));
		StartCoroutine("rotateKid3");
		iTween.MoveTo(kid3,iTween.Hash("x",2.76f,"time",3f,"islocal",true,"easetype",iTween.EaseType.linear));
	StartCoroutine("delay1");	
}
/// <summary>
/// Unlike delay2, first flips kid3 to local x scale -0.4, as comp1 does for kid2, and bends leg3a
/// to -50 as fall's counterpart bends leg2a.
/// </summary>
IEnumerator delay1()
{			
yield return new WaitForSeconds(3.5f);
iTween.ScaleTo(kid3,iTween.Hash("x",-0.4,"time",0.001f,"islocal",true,"easetype",iTween.EaseType.linear));
kid3.GetComponent<SpriteRenderer>().sortingOrder=22;
	GameObject.Find("hand3a").GetComponent<SpriteRenderer>().sortingOrder=18;
		GameObject.Find("hand3b").GetComponent<SpriteRenderer>().sortingOrder=23;
		GameObject.Find("leg3a").GetComponent<SpriteRenderer>().sortingOrder=21;
		GameObject.Find("leg3b").GetComponent<SpriteRenderer>().sortingOrder=18;
		GameObject.Find("head3a").GetComponent<SpriteRenderer>().sortingOrder=23;
		GameObject.Find("hair3a").GetComponent<SpriteRenderer>().sortingOrder=24;
		GameObject.Find("lens3a").GetComponent<SpriteRenderer>().sortingOrder=23;
		iTween.RotateTo(GameObject.Find("leg3a"),iTween.Hash("z",-50f,"speed",500,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("leg3b"),iTween.Hash("z",0,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("hand3a"),iTween.Hash("z",0,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("hand3b"),iTween.Hash("z",0,"easetype",iTween.EaseType.linear));
		// Parented after the sorting and pose changes, in the same order as kid2_swing and delay2.
		kid3.transform.parent=swing.transform;
	
	// The next swing_start call sets i to 2 and runs fall1.
	swingbtn.SetActive(true);
iTween.ScaleTo(swingbtn,iTween.Hash("x",1.2,"y",1.2f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));

}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	/// <summary>
	/// The 0.3 s wait lets the 0.1 s snap to ±16 finish first. Each limb then ping-pongs to the
	/// opposite sign over 0.5 s, swinging through 32 degrees. It is started by name through
	/// StartCoroutine(string), so renaming it without updating the string is not caught by the
	/// compiler.
	/// </summary>
	IEnumerator rotateKid1()
		{
			yield return new WaitForSeconds(0.3f);
			iTween.RotateTo(GameObject.Find("hand1"),iTween.Hash("z",16,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("hand2"),iTween.Hash("z",-16,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("leg1"),iTween.Hash("z",-16,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("leg2"),iTween.Hash("z",16,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		}
	/// <summary>
	/// Same loop for kid2's limbs. A later RotateTo on any of these limbs, as in comp1 or fall,
	/// takes over from the loop.
	/// </summary>
	IEnumerator rotateKid2()
		{
			yield return new WaitForSeconds(0.3f);
			iTween.RotateTo(GameObject.Find("hand2a"),iTween.Hash("z",16,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("hand2b"),iTween.Hash("z",-16,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("leg2a"),iTween.Hash("z",-16,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("leg2b"),iTween.Hash("z",16,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		}
	/// <summary>
	/// Same loop for kid3's limbs, used by Start, kid3_swing and fall2.
	/// </summary>
	IEnumerator rotateKid3()
		{
			yield return new WaitForSeconds(0.3f);
			iTween.RotateTo(GameObject.Find("hand3a"),iTween.Hash("z",16f,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("hand3b"),iTween.Hash("z",-16,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("leg3a"),iTween.Hash("z",-16,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("leg3b"),iTween.Hash("z",16,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		}
	/// <summary>
	/// Same loop for kid4's limbs, used by Start and kid4_swing. fall2 later sets leg4a and leg4b
	/// back to 0, and delay2 sets all four limbs.
	/// </summary>
	IEnumerator rotateKid4()
		{
			yield return new WaitForSeconds(0.3f);
			iTween.RotateTo(GameObject.Find("hand4a"),iTween.Hash("z",16,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("hand4b"),iTween.Hash("z",-16,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("leg4a"),iTween.Hash("z",-16,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("leg4b"),iTween.Hash("z",16,"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		}
}
