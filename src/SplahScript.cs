using UnityEngine;
using UnityEngine.SceneManagement;

public class SplahScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
        Invoke("LoadMainMenu", 3f);
    }
	
    void LoadMainMenu ()
    {
        // Loads "MainMenu", a different name from the one Splash_Script uses; only a scene by this
        // name will load.
        SceneManager.LoadScene("MainMenu");
    }
	// Update is called once per frame
	void Update () {

	}
}
