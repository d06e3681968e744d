/*
 * Drives a level-select screen. On start it fixes the camera shape, sets the lock icons lock2 to
 * lock10 pulsing, then unlocks as many level buttons as the saved progress count and hides the
 * matching lock icons. When a level is chosen, it saves the level number, gives LoadingScene a
 * scene index one less than that number and switches to the scene named "LoadingScene".
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class selection_level : MonoBehaviour
{
    /// <summary>
    /// Number of the next lock icon to hide. It advances in step with the unlock loop's i, so
    /// button i and lock i are handled together.
    /// </summary>
    int j = 1;
    void Start () {

        // Forces a 3:2 width-to-height ratio on the main camera whatever the screen shape.
        Camera.main.aspect = 1.5f;
        // Each lock scales to 1.2 on x and y in local space over one second, then back, repeating
        // through ping-pong looping.
        iTween.ScaleTo (GameObject.Find ("lock2"), iTween.Hash 
			("x", 1.2f, "y", 1.2f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo (GameObject.Find ("lock3"), iTween.Hash 
			("x", 1.2f, "y", 1.2f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo (GameObject.Find ("lock4"), iTween.Hash 
			("x", 1.2f, "y", 1.2f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo (GameObject.Find ("lock5"), iTween.Hash 
			("x", 1.2f, "y", 1.2f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo (GameObject.Find ("lock6"), iTween.Hash 
			("x", 1.2f, "y", 1.2f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo (GameObject.Find ("lock7"), iTween.Hash 
			("x", 1.2f, "y", 1.2f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo (GameObject.Find ("lock8"), iTween.Hash 
			("x", 1.2f, "y", 1.2f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo (GameObject.Find ("lock9"), iTween.Hash 
			("x", 1.2f, "y", 1.2f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo (GameObject.Find ("lock10"), iTween.Hash 
			("x", 1.2f, "y", 1.2f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

		// The saved "level_info" counts unlocked levels. With 3, buttons named "1" to "3" become
		// clickable and lock1 to lock3 are hidden. A missing key reads as 0, so the loop body
		// never runs and every button stays as set in the scene.
		for (int i =1; i <= PlayerPrefs.GetInt ("level_info"); i++) {
			GameObject.Find ("" + i).GetComponent<Button> ().interactable = true;
			GameObject.Find ("lock" + j).SetActive(false);
			j++;
		}
	}

    void Update()
    {
    }

    /// <summary>
    /// Meant for levels 1 to 10; any other value matches no case and nothing happens.
    /// </summary>
    public void chooseLevel(int level)
    {
        switch(level){

            // Level 1 maps to scene index 0. The saved "level" and the index are both set before
            // the scene change.
            case 1:	PlayerPrefs.SetInt("level",1);
                    LoadingScene.SceneNumber = 0;
                    SceneManager.LoadScene("LoadingScene");
                    break;
            case 2:	PlayerPrefs.SetInt("level",2);
                    LoadingScene.SceneNumber = 1;
                    SceneManager.LoadScene("LoadingScene");
                    break;
            case 3:	PlayerPrefs.SetInt("level",3);
                    LoadingScene.SceneNumber = 2;
                    SceneManager.LoadScene("LoadingScene");
                    break;
            case 4:	PlayerPrefs.SetInt("level",4);
                   LoadingScene.SceneNumber = 3;
                   SceneManager.LoadScene("LoadingScene");
                   		break;
            case 5:	PlayerPrefs.SetInt("level",5);
                    LoadingScene.SceneNumber = 4;
                    SceneManager.LoadScene("LoadingScene");
                    break;
            case 6:	PlayerPrefs.SetInt("level",6);
                    LoadingScene.SceneNumber = 5;
                    SceneManager.LoadScene("LoadingScene");
                    break;
            case 7:	PlayerPrefs.SetInt("level",7);
                    Debug.Log("In 7");
                    LoadingScene.SceneNumber = 6;
                    SceneManager.LoadScene("LoadingScene");
                    break;
            case 8:	PlayerPrefs.SetInt("level",8);
                    Debug.Log("In 8");
                    LoadingScene.SceneNumber = 7;
                    SceneManager.LoadScene("LoadingScene");
                    break;
            case 9:	PlayerPrefs.SetInt("level",9);
                    Debug.Log("In 9");
                    LoadingScene.SceneNumber = 8;
                    SceneManager.LoadScene("LoadingScene");
                    break;
            // The highest handled level, giving scene index 9.
            case 10:PlayerPrefs.SetInt("level",10);
                    Debug.Log("In 10");
                    LoadingScene.SceneNumber = 9;
                    SceneManager.LoadScene("LoadingScene");
                    break;
        }
        
    }
}
