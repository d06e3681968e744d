using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadingScene : MonoBehaviour {

	// Set by the level selection to the chosen level less one.
	public static int SceneNumber;

	// Use this for initialization
	void Start () {
		// The levels follow mainpage, selection_level and this scene in the build, so level
		// SceneNumber + 1 is at build index SceneNumber + 3.
		SceneManager.LoadScene (SceneNumber + 3);
	}
}
