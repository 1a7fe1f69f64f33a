/*
 * Level selection. Start slides the heading in and moves the three balls to x -2, 0 and 2 with
 * delays of 1, 1.5 and 1.75 seconds. SelectedBall records the choice, then loads SweingScene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelHandler : MonoBehaviour {

	// Use this for initialization
	void Start () {
        iTween.MoveTo(GameObject.Find("LevelHeading"), iTween.Hash("x", 0f, "y", 1.22f, "time", 5.0f, "delay", .0f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", this.gameObject));
        iTween.MoveTo(GameObject.Find("Ball_1"), iTween.Hash("x", -2f, "y", -1.97f, "time", 5.0f, "delay", 1f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "", "oncompletetarget", this.gameObject));
        iTween.MoveTo(GameObject.Find("Ball_2"), iTween.Hash("x", 0f, "y", -1.97f, "time", 5.0f, "delay", 1.5f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "", "oncompletetarget", this.gameObject));
        iTween.MoveTo(GameObject.Find("Ball_3"), iTween.Hash("x", 2f, "y", -1.97f, "time", 5.0f, "delay", 1.75f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "", "oncompletetarget", this.gameObject));
    }

    /// <summary>
    /// Static, so it outlives scene loads and is read later by BlackPatchCutting and by the joining
    /// and packing managers; it stays 0 until a ball is picked.
    /// </summary>
    public static int selectedLevel = 0;
    void SelectedBall(int indx)
    {
        AdsManager.Instance.Show_Unity_Skippable();
        AdsManager.Instance.Update_Firebase_Analytics("3_SweingScene");
        // Set before LoadScene, so the next scene's Start already sees the new level.
        selectedLevel = indx;
        SceneManager.LoadScene("SweingScene");
    }

	// Update is called once per frame
	void Update () {
		
	}
}
