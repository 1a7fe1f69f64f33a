using UnityEngine;
using UnityEngine.SceneManagement;

public class SplahScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
        Invoke("LoadMainMenu", 3f);
    }
	
    void LoadMainMenu ()
    {
        // Loads the main menu scene, "MainManue", as Splash_Script does.
        SceneManager.LoadScene("MainManue");
    }
	// Update is called once per frame
	void Update () {

	}
}
