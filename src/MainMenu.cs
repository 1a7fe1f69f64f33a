/*
 * Main menu. Start slides Character, title and Play in with delays of 0, 1 and 2 seconds, and
 * NextLevel shows an interstitial, logs the step and loads LevelSelection.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour {

	// Use this for initialization
	void Start () {
        iTween.MoveTo(GameObject.Find("Character"), iTween.Hash("x", 2.3f, "y", -0.6f, "time", 5.0f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", this.gameObject));
        iTween.MoveTo(GameObject.Find("title"), iTween.Hash("x", -1.4f, "y", 1.1f, "time", 5.0f, "delay", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", this.gameObject));
        iTween.MoveTo(GameObject.Find("Play"), iTween.Hash("x", -0.72f, "y", -1.97f, "time", 5.0f, "delay", 2f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "", "oncompletetarget", this.gameObject));
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    public void NextLevel()
    {
        // The ad and analytics calls run before LoadScene replaces this scene.
        AdsManager.Instance.Show_AdmobInterstitial();
        AdsManager.Instance.Update_Firebase_Analytics("2_LevelSelection");
        SceneManager.LoadScene("LevelSelection");
    }

    
}
