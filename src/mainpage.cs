/*
 * Sets up the start screen: fixes a 3:2 aspect, resets GameManager.level_info to 0, keeps bg_sound
 * playing, starts looping rotations and a scale pulse, and stores 1 under the level_info
 * PlayerPrefs key on first run; play() loads scene index 1.
 */
using UnityEngine;

public class mainpage : MonoBehaviour {

	public GameObject swing1,swing2;
	public GameObject playbtn;
	
	// Use this for initialization
	void Start () {
		Camera.main.aspect = 1.5f;
		GameManager.Instance.level_info = 0;
		// Checking isPlaying first keeps an already running bg_sound from restarting.
		if (!GameObject.Find ("bg_sound").GetComponent<AudioSource> ().isPlaying) {
			GameObject.Find ("bg_sound").GetComponent<AudioSource> ().Play ();
		}

		iTween.RotateTo(swing1,iTween.Hash("z",30f,"time",1f,"speed",50f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		iTween.RotateBy(swing2,iTween.Hash("z",-40f,"speed",80f,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
		iTween.RotateBy (GameObject.Find("b1"),iTween.Hash("z",40f,"speed",80f,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
		iTween.RotateBy (GameObject.Find("b2"),iTween.Hash("z",40f,"speed",80f,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
		iTween.RotateBy (GameObject.Find("b3"),iTween.Hash("z",40f,"speed",80f,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
		iTween.RotateBy (GameObject.Find("b4"),iTween.Hash("z",40f,"speed",80f,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));

		iTween.RotateTo(playbtn,iTween.Hash("z",15f,"time",1f,"speed",20f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(playbtn,iTween.Hash("x",1f,"y",1f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		
		// GetInt returns 0 for a missing key, so this stores 1 once and leaves any later value
		// alone.
		if(PlayerPrefs.GetInt("level_info") == 0)
		{
			PlayerPrefs.SetInt("level_info",1);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void play(){
		// Loads by build index, so the build order decides which scene opens.
		Application.LoadLevel (1);
		GameObject.Find ("btn_sound").GetComponent<AudioSource>().Play();
		DorbeVan.ShowInterstitial();
	}
}
