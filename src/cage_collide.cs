/*
 * Runs a catching sequence from physics collisions. The same component sits on objects named cage1
 * and net1, and each branch of OnCollisionEnter checks the name of this object and of the object
 * it hit. Picking up the cage or the net parents it to the ship and reveals controls. Each caught
 * creature (bird, gul1, black1, bird2) pans the mountain, restarts the hand5 hint, makes the net
 * draggable and makes cage1 dynamic. Contacts between the net and cage1 set
 * GameManager.Instance.c1 to c4, each branch guarded by its own flag being false. Setting c4
 * starts last_step, a timed ending that lowers the ship, fades the snow and clouds and slides in
 * next.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// The public fields are Inspector references. Every other object is looked up with
/// GameObject.Find, which only finds active objects, so objects hidden with SetActive(false) cannot
/// be looked up again by name.
/// </summary>
public class cage_collide : MonoBehaviour {
	/// <summary>
	/// Shown once the cage has been picked up.
	/// </summary>
	public GameObject btn2;
	/// <summary>
	/// right and left are both shown once the net has been picked up.
	/// </summary>
	public GameObject right;
	public GameObject left;
	/// <summary>
	/// Slid into view at the end of last_step.
	/// </summary>
	public GameObject next;
	/// <summary>
	/// Only last_step tweens this field; the pickup branches parent to whatever
	/// GameObject.Find("ship") returns instead.
	/// </summary>
	public GameObject ship;
	/// <summary>
	/// The base pair is hidden when bird is caught. Pair 1 is shown on the c1 deposit and hidden on
	/// the gul1 catch, pair 2 on c2 and black1, and pair 3 on c3 and bird2.
	/// </summary>
	public GameObject move_l;
	public GameObject move_r;
	public GameObject move_l1;
	public GameObject move_r1;
	public GameObject move_l2;
	public GameObject move_r2;
	public GameObject move_l3;
	public GameObject move_r3;

	void Start () {
	
	}
	
	void Update () {
	
	}
	void OnCollisionEnter(Collision col){
		// Cage pickup. Both colliders are disabled so this pair cannot fire again, and the ground
		// copy named cage is hidden.
		if(transform.name=="cage1" && col.transform.name=="cage"){
			GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
			GameObject.Find("pick").GetComponent<AudioSource>().Play();
			// Stops hand5's tweens, including the ping-pong loop that the catch branches start,
			// before hiding it.
			iTween.Stop(GameObject.Find("hand5"));
			GameObject.Find("hand5").GetComponent<SpriteRenderer>().enabled=false;
			gameObject.GetComponent<BoxCollider>().enabled=false;
			col.gameObject.GetComponent<BoxCollider>().enabled = false;
			col.gameObject.SetActive(false);
			// A 0.001 s tween sets the local scale to 1 almost at once.
			iTween.ScaleTo(gameObject,iTween.Hash("x",1f,"y",1f,"time",0.001f,"islocal",true,"easetype",iTween.EaseType.linear));
			// Reparenting makes the object follow the ship's later moves.
			gameObject.transform.parent=GameObject.Find("ship").transform;
			btn2.SetActive(true);
		}
		// Net pickup. It mirrors the cage pickup, but this object's own collider stays enabled so
		// it can later hit creatures and cage1.
		if(transform.name=="net1" && col.transform.name=="net"){
			// Mountain x targets step further left through the stages: -0.57 here, -2.38 for bird,
			// -3.38 for the c1 deposit, -6.71 for gul1, -9.22 for c2, -13.11 for black1, -15.1 for
			// c3 and -16.1 for bird2. last_step returns it to 0.
			iTween.MoveTo(GameObject.Find("mountain"),iTween.Hash("x",-0.57f,"time",4f,"islocal",true,"easetype",iTween.EaseType.linear));
			GameObject.Find("pick").GetComponent<AudioSource>().Play();
			iTween.Stop(GameObject.Find("hand5"));
			GameObject.Find("hand5").GetComponent<SpriteRenderer>().enabled=false;
			col.gameObject.GetComponent<BoxCollider>().enabled = false;
			// Raises hand1 to sorting order 13 and tilts it to 30°. The next deposit sets it back
			// to order 10 and 0°, then raises hand2b, and the pattern moves on to hand3b and
			// hand4b.
			GameObject.Find("hand1").GetComponent<SpriteRenderer>().sortingOrder=13;
			iTween.RotateTo(GameObject.Find("hand1"),iTween.Hash("z",30f,"speed",500f,"easetype",iTween.EaseType.linear));
			col.gameObject.SetActive(false);
			iTween.ScaleTo(gameObject,iTween.Hash("x",1f,"y",1f,"time",0.001f,"islocal",true,"easetype",iTween.EaseType.linear));
			gameObject.transform.parent=GameObject.Find("ship").transform;
			right.SetActive(true);
			left.SetActive(true);
		}
		// The first creature catch.
		if(transform.name=="net1" && col.transform.name=="bird"){
			iTween.MoveTo(GameObject.Find("mountain"),iTween.Hash("x",-2.38f,"time",4f,"islocal",true,"easetype",iTween.EaseType.linear));
			GameObject.Find("catch").GetComponent<AudioSource>().Play();
			GameObject.Find("Gud2").GetComponent<ParticleSystem>().Play();
			GameObject.Find("hand5").GetComponent<SpriteRenderer>().enabled=true;
			// hand5 is placed at (1.15, 1.9) and then ping-pongs to (-2.94, 1.01), taking 1.5 s
			// per leg, until a later branch hides it.
			GameObject.Find("hand5").transform.localPosition=new Vector2(1.15f,1.9f);
			iTween.MoveTo(GameObject.Find("hand5"),iTween.Hash("x",-2.94f,"y",1.01f,"time",1.5f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
			move_r.SetActive(false);
			move_l.SetActive(false);
			col.gameObject.GetComponent<BoxCollider>().enabled = false;
			col.gameObject.SetActive(false);
			// Lets the player drag the net toward cage1. Each deposit branch except the last
			// destroys this Drag again.
			gameObject.AddComponent<Drag>();
			// cage1 disabled its own collider at pickup, so it is re-enabled here. Making its
			// Rigidbody non-kinematic hands its motion to the physics engine so it can collide
			// with net1.
			GameObject.Find("cage1").GetComponent<BoxCollider>().enabled =true;
			GameObject.Find("n").GetComponent<SpriteRenderer>().sortingOrder = 13;
			GameObject.Find("cage1").GetComponent<Rigidbody>().isKinematic = false;
		}
		// First deposit: net1 meets cage1 while c1 is still false.
		if(transform.name=="net1" && col.transform.name=="cage1" && GameManager.Instance.c1 == false){
			iTween.MoveTo(GameObject.Find("mountain"),iTween.Hash("x",-3.38f,"time",5f,"islocal",true,"easetype",iTween.EaseType.linear));
			GameObject.Find("pick").GetComponent<AudioSource>().Play();
			GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
			GameObject.Find("hand5").GetComponent<SpriteRenderer>().enabled=false;
			gameObject.GetComponent<BoxCollider>().enabled=false;
			col.gameObject.GetComponent<BoxCollider>().enabled = false;
			// Shows b3 with an instant scale to 1. The later deposits reveal b2, b1 and b4 the
			// same way.
			iTween.ScaleTo(GameObject.Find("b3"),iTween.Hash("x",1f,"y",1f,"time",0.001f,"islocal",true,"easetype",iTween.EaseType.linear));
			iTween.RotateTo(GameObject.Find("hand1"),iTween.Hash("z",0f,"speed",500f,"easetype",iTween.EaseType.linear));
			GameObject.Find("hand1").GetComponent<SpriteRenderer>().sortingOrder=10;
			// Snaps the net to a fixed local spot. The x value drops by stage: 3.21, 2.44, then
			// 1.7, with y fixed at 0.09 and z at 0.
			gameObject.transform.localPosition = new Vector3(3.21f,0.09f);
			iTween.RotateTo(gameObject,iTween.Hash("z",0f,"speed",500f,"easetype",iTween.EaseType.linear));
			iTween.RotateTo(GameObject.Find("hand2b"),iTween.Hash("z",30f,"speed",500f,"easetype",iTween.EaseType.linear));
			GameObject.Find("hand2b").GetComponent<SpriteRenderer>().sortingOrder=13;
			// Removes the Drag added at the catch so the net stops following the player.
			Destroy(gameObject.GetComponent<Drag>());
			move_r1.SetActive(true);
			move_l1.SetActive(true);
			// Setting c1 means this branch cannot run again while c1 stays true.
			GameManager.Instance.c1=true;
		}
		// Second deposit, guarded by c2. It mirrors the first with b2, hand2b→hand3b and pair 2.
		if(transform.name=="net1" && col.transform.name=="cage1" && GameManager.Instance.c2 == false){
			iTween.MoveTo(GameObject.Find("mountain"),iTween.Hash("x",-9.22f,"time",5f,"islocal",true,"easetype",iTween.EaseType.linear));
			GameObject.Find("pick").GetComponent<AudioSource>().Play();
			GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
			GameObject.Find("hand5").GetComponent<SpriteRenderer>().enabled=false;
			gameObject.GetComponent<BoxCollider>().enabled=false;
			col.gameObject.GetComponent<BoxCollider>().enabled = false;
			iTween.ScaleTo(GameObject.Find("b2"),iTween.Hash("x",1f,"y",1f,"time",0.001f,"islocal",true,"easetype",iTween.EaseType.linear));

			iTween.RotateTo(GameObject.Find("hand2b"),iTween.Hash("z",0f,"speed",500f,"easetype",iTween.EaseType.linear));
			GameObject.Find("hand2b").GetComponent<SpriteRenderer>().sortingOrder=10;
			gameObject.transform.localPosition = new Vector3(2.44f,0.09f);
			iTween.RotateTo(gameObject,iTween.Hash("z",0f,"speed",500f,"easetype",iTween.EaseType.linear));
			iTween.RotateTo(GameObject.Find("hand3b"),iTween.Hash("z",30f,"speed",500f,"easetype",iTween.EaseType.linear));
			GameObject.Find("hand3b").GetComponent<SpriteRenderer>().sortingOrder=13;
			Destroy(gameObject.GetComponent<Drag>());
			move_r2.SetActive(true);
			move_l2.SetActive(true);
			GameManager.Instance.c2=true;
		}
		// Third deposit, guarded by c3, with b1, hand3b→hand4b and pair 3.
		if(transform.name=="net1" && col.transform.name=="cage1" && GameManager.Instance.c3 == false){
			iTween.MoveTo(GameObject.Find("mountain"),iTween.Hash("x",-15.1f,"time",5f,"islocal",true,"easetype",iTween.EaseType.linear));
			GameObject.Find("pick").GetComponent<AudioSource>().Play();
			GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
			GameObject.Find("hand5").GetComponent<SpriteRenderer>().enabled=false;
			gameObject.GetComponent<BoxCollider>().enabled=false;
			col.gameObject.GetComponent<BoxCollider>().enabled = false;
			iTween.ScaleTo(GameObject.Find("b1"),iTween.Hash("x",1f,"y",1f,"time",0.001f,"islocal",true,"easetype",iTween.EaseType.linear));
			
			iTween.RotateTo(GameObject.Find("hand3b"),iTween.Hash("z",0f,"speed",500f,"easetype",iTween.EaseType.linear));
			GameObject.Find("hand3b").GetComponent<SpriteRenderer>().sortingOrder=10;
			gameObject.transform.localPosition = new Vector3(1.7f,0.09f);
			iTween.RotateTo(gameObject,iTween.Hash("z",0f,"speed",500f,"easetype",iTween.EaseType.linear));
			iTween.RotateTo(GameObject.Find("hand4b"),iTween.Hash("z",30f,"speed",500f,"easetype",iTween.EaseType.linear));
			GameObject.Find("hand4b").GetComponent<SpriteRenderer>().sortingOrder=13;
			Destroy(gameObject.GetComponent<Drag>());
			move_r3.SetActive(true);
			move_l3.SetActive(true);
			GameManager.Instance.c3=true;
		}
		// Final deposit. The mountain does not move and Drag is not removed; the net is shrunk to
		// 0.01 scale instead of being placed.
		if(transform.name=="net1" && col.transform.name=="cage1" && GameManager.Instance.c4 == false){
			GameObject.Find("pick").GetComponent<AudioSource>().Play();
			GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
			GameObject.Find("hand5").GetComponent<SpriteRenderer>().enabled=false;
			gameObject.GetComponent<BoxCollider>().enabled=false;
			col.gameObject.GetComponent<BoxCollider>().enabled = false;
			iTween.ScaleTo(GameObject.Find("b4"),iTween.Hash("x",1f,"y",1f,"time",0.001f,"islocal",true,"easetype",iTween.EaseType.linear));
			iTween.RotateTo(GameObject.Find("hand4b"),iTween.Hash("z",0f,"speed",500f,"easetype",iTween.EaseType.linear));
			GameObject.Find("hand4b").GetComponent<SpriteRenderer>().sortingOrder=10;

			iTween.ScaleTo(gameObject,iTween.Hash("x",0.01f,"y",0.01f,"time",0.001f,"islocal",true,"easetype",iTween.EaseType.linear));

			GameManager.Instance.c4=true;
			// The coroutine is started by its string name, so renaming last_step would stop it
			// from starting without a compile error.
			StartCoroutine("last_step");
		}

		// gul1 catch. It matches the bird branch but hides pair 1 and lowers hand2b.
		if(transform.name=="net1" && col.transform.name=="gul1"){
			iTween.MoveTo(GameObject.Find("mountain"),iTween.Hash("x",-6.71f,"time",5f,"islocal",true,"easetype",iTween.EaseType.linear));
			GameObject.Find("catch").GetComponent<AudioSource>().Play();
			GameObject.Find("Gud2").GetComponent<ParticleSystem>().Play();
			GameObject.Find("hand5").GetComponent<SpriteRenderer>().enabled=true;
			GameObject.Find("hand5").transform.localPosition=new Vector2(1.15f,1.9f);
			iTween.MoveTo(GameObject.Find("hand5"),iTween.Hash("x",-2.94f,"y",1.01f,"time",1.5f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
			move_r1.SetActive(false);
			move_l1.SetActive(false);
			col.gameObject.GetComponent<BoxCollider>().enabled=false;
			col.gameObject.SetActive(false);
			iTween.RotateTo(GameObject.Find("hand2b"),iTween.Hash("z",0f,"speed",500f,"easetype",iTween.EaseType.linear));
			GameObject.Find("hand2b").GetComponent<SpriteRenderer>().sortingOrder=10;
			GameObject.Find("cage1").GetComponent<BoxCollider>().enabled =true;
			GameObject.Find("n").GetComponent<SpriteRenderer>().sortingOrder = 13;
			GameObject.Find("cage1").GetComponent<Rigidbody>().isKinematic =false;
			gameObject.AddComponent<Drag>();
		}
		// black1 catch, which hides pair 2 and lowers hand3b.
		if(transform.name=="net1" && col.transform.name=="black1"){
			iTween.MoveTo(GameObject.Find("mountain"),iTween.Hash("x",-13.11f,"time",6f,"islocal",true,"easetype",iTween.EaseType.linear));
			GameObject.Find("catch").GetComponent<AudioSource>().Play();
			GameObject.Find("Gud2").GetComponent<ParticleSystem>().Play();
			GameObject.Find("hand5").GetComponent<SpriteRenderer>().enabled=true;
			GameObject.Find("hand5").transform.localPosition=new Vector2(1.15f,1.9f);
			iTween.MoveTo(GameObject.Find("hand5"),iTween.Hash("x",-2.94f,"y",1.01f,"time",1.5f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
			move_r2.SetActive(false);
			move_l2.SetActive(false);
			col.gameObject.GetComponent<BoxCollider>().enabled=false;
			col.gameObject.SetActive(false);
			iTween.RotateTo(GameObject.Find("hand3b"),iTween.Hash("z",0f,"speed",500f,"easetype",iTween.EaseType.linear));
			GameObject.Find("hand3b").GetComponent<SpriteRenderer>().sortingOrder=10;
			GameObject.Find("cage1").GetComponent<BoxCollider>().enabled =true;
			GameObject.Find("n").GetComponent<SpriteRenderer>().sortingOrder = 13;
			GameObject.Find("cage1").GetComponent<Rigidbody>().isKinematic =false;
			gameObject.AddComponent<Drag>();
		}
		// bird2 catch, which hides pair 3 and lowers hand4b.
		if(transform.name=="net1" && col.transform.name=="bird2"){
			iTween.MoveTo(GameObject.Find("mountain"),iTween.Hash("x",-16.1f,"time",6f,"islocal",true,"easetype",iTween.EaseType.linear));
			GameObject.Find("catch").GetComponent<AudioSource>().Play();
			GameObject.Find("Gud2").GetComponent<ParticleSystem>().Play();
			GameObject.Find("hand5").GetComponent<SpriteRenderer>().enabled=true;
			GameObject.Find("hand5").transform.localPosition=new Vector2(1.15f,1.9f);
			iTween.MoveTo(GameObject.Find("hand5"),iTween.Hash("x",-2.94f,"y",1.01f,"time",1.5f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
			move_r3.SetActive(false);
			move_l3.SetActive(false);
			col.gameObject.GetComponent<BoxCollider>().enabled=false;
			col.gameObject.SetActive(false);
			iTween.RotateTo(GameObject.Find("hand4b"),iTween.Hash("z",0f,"speed",500f,"easetype",iTween.EaseType.linear));
			GameObject.Find("hand4b").GetComponent<SpriteRenderer>().sortingOrder=10;
			GameObject.Find("cage1").GetComponent<BoxCollider>().enabled =true;
			GameObject.Find("n").GetComponent<SpriteRenderer>().sortingOrder = 13;
			GameObject.Find("cage1").GetComponent<Rigidbody>().isKinematic =false;
			gameObject.AddComponent<Drag>();
		}
	}

	/// <summary>
	/// Ending timeline. Waits of 0.8 s, 1.8 s and 2.4 s separate three steps, about 5 s in all, and
	/// the ship drops to y -0.81, -1.3 and -2.08 over 1.5 s, 2.3 s and 4 s.
	/// </summary>
	IEnumerator last_step(){
		yield return new WaitForSeconds(0.8f);
		Debug.Log("def");
		// Silences the three creature sounds before the ending.
		GameObject.Find("sparrow").GetComponent<AudioSource>().Stop();
		GameObject.Find("seagul").GetComponent<AudioSource>().Stop();
		GameObject.Find("blackbird").GetComponent<AudioSource>().Stop();
			iTween.MoveTo(ship,iTween.Hash("x",-2.7f,"y",-0.81f,"time",1.5f,"islocal",true,"easetype",iTween.EaseType.linear));
			// Each new Color forces the tint to white and lowers alpha by 0.5. Color does not
			// clamp, so a layer starting at alpha 1 goes 1 → 0.5 → 0 → -0.5 over the three passes.
			GameObject.Find("snow_mountain").GetComponent<SpriteRenderer>().color = new Color(1,1,1,GameObject.Find("snow_mountain").GetComponent<SpriteRenderer>().color.a - 0.5f);
			GameObject.Find("snowlayer1").GetComponent<SpriteRenderer>().color = new Color(1,1,1,GameObject.Find("snowlayer1").GetComponent<SpriteRenderer>().color.a - 0.5f);
			GameObject.Find("snowlayer2").GetComponent<SpriteRenderer>().color = new Color(1,1,1,GameObject.Find("snowlayer2").GetComponent<SpriteRenderer>().color.a - 0.5f);
			GameObject.Find("snowlayer3").GetComponent<SpriteRenderer>().color = new Color(1,1,1,GameObject.Find("snowlayer3").GetComponent<SpriteRenderer>().color.a - 0.5f);
			GameObject.Find("laugh").GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(1.8f);
	// These lookups need the three objects to be active. If one is not found, Find returns null,
	// SetActive throws, and the rest of the coroutine is skipped.
	GameObject.Find("black2").SetActive(false);
	GameObject.Find("bird1").SetActive(false);
	GameObject.Find("gul2").SetActive(false);
			iTween.MoveTo(ship,iTween.Hash("x",-2.7f,"y",-1.3f,"time",2.3f,"islocal",true,"easetype",iTween.EaseType.linear));
			GameObject.Find("snow_mountain").GetComponent<SpriteRenderer>().color = new Color(1,1,1,GameObject.Find("snow_mountain").GetComponent<SpriteRenderer>().color.a - 0.5f);
			GameObject.Find("snowlayer1").GetComponent<SpriteRenderer>().color = new Color(1,1,1,GameObject.Find("snowlayer1").GetComponent<SpriteRenderer>().color.a - 0.5f);
			GameObject.Find("snowlayer2").GetComponent<SpriteRenderer>().color = new Color(1,1,1,GameObject.Find("snowlayer2").GetComponent<SpriteRenderer>().color.a - 0.5f);
			GameObject.Find("snowlayer3").GetComponent<SpriteRenderer>().color = new Color(1,1,1,GameObject.Find("snowlayer3").GetComponent<SpriteRenderer>().color.a - 0.5f);
			GameObject.Find("laugh").GetComponent<AudioSource>().Play();
	// Returns the mountain to x 0 in 0.01 s, undoing the panning from the catch and deposit
	// branches.
	iTween.MoveTo(GameObject.Find("mountain"),iTween.Hash("x",0f,"time",0.01f,"islocal",true,"easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds(2.4f);
	iTween.MoveTo(ship,iTween.Hash("x",-2.7f,"y",-2.08f,"time",4f,"islocal",true,"easetype",iTween.EaseType.linear));
			GameObject.Find("snow_mountain").GetComponent<SpriteRenderer>().color = new Color(1,1,1,GameObject.Find("snow_mountain").GetComponent<SpriteRenderer>().color.a - 0.5f);
			GameObject.Find("snowlayer1").GetComponent<SpriteRenderer>().color = new Color(1,1,1,GameObject.Find("snowlayer1").GetComponent<SpriteRenderer>().color.a - 0.5f);
			GameObject.Find("snowlayer2").GetComponent<SpriteRenderer>().color = new Color(1,1,1,GameObject.Find("snowlayer2").GetComponent<SpriteRenderer>().color.a - 0.5f);
			GameObject.Find("snowlayer3").GetComponent<SpriteRenderer>().color = new Color(1,1,1,GameObject.Find("snowlayer3").GetComponent<SpriteRenderer>().color.a - 0.5f);
			// Clouds lose a full 1 of alpha in one step, so a cloud at alpha 1 becomes fully
			// transparent.
			GameObject.Find("cloud1").GetComponent<SpriteRenderer>().color = new Color(1,1,1,GameObject.Find("cloud1").GetComponent<SpriteRenderer>().color.a - 1f);
			GameObject.Find("cloud2").GetComponent<SpriteRenderer>().color = new Color(1,1,1,GameObject.Find("cloud2").GetComponent<SpriteRenderer>().color.a - 1f);
			GameObject.Find("cloud3").GetComponent<SpriteRenderer>().color = new Color(1,1,1,GameObject.Find("cloud3").GetComponent<SpriteRenderer>().color.a - 1f);
			GameObject.Find("cloud4").GetComponent<SpriteRenderer>().color = new Color(1,1,1,GameObject.Find("cloud4").GetComponent<SpriteRenderer>().color.a - 1f);
			GameObject.Find("cloud5").GetComponent<SpriteRenderer>().color = new Color(1,1,1,GameObject.Find("cloud5").GetComponent<SpriteRenderer>().color.a - 1f);
			// Only y is tweened. easeOutBack overshoots slightly, then settles at -2.61 after 1 s.
			iTween.MoveTo(next,iTween.Hash("y",-2.61f,"time",1f,"islocal",true,"easetype",iTween.EaseType.easeOutBack));
	}
}
