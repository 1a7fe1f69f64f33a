/*
 * Starts the packing scene and handles its two end buttons. Start activates one of blackl, grenl
 * or bluel for level 1, 2 or 3 and slides b1 in, which begins the chain in Packin_Scene_Script.
 * Btns shows an interstitial, then loads the main menu or the level selection.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Packing_Game_Manager_Script : MonoBehaviour
{
    public GameObject blackl;
    public GameObject grenl;
    public GameObject bluel;
    void Start()
    {

        // Any level other than 1 to 3 activates nothing and leaves b1 where it is.
        if (LevelHandler.selectedLevel == 1)
        {


            blackl.SetActive(true);
            iTween.MoveTo(GameObject.Find("b1"), iTween.Hash("x", -3.45f, "y", 0.85f, "time", 5.0f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", this.gameObject));
        }

        else if (LevelHandler.selectedLevel == 2)
        {
            grenl.SetActive(true);
            iTween.MoveTo(GameObject.Find("b1"), iTween.Hash("x", -3.45f, "y", 0.85f, "time", 5.0f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", this.gameObject));
        }

        else if (LevelHandler.selectedLevel == 3)
        {
            bluel.SetActive(true);
            iTween.MoveTo(GameObject.Find("b1"), iTween.Hash("x", -3.45f, "y", 0.85f, "time", 5.0f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", this.gameObject));
        }
    }

    void Btns(int btntype)
    {
        // The interstitial is requested for every btntype, before the value is checked.
        AdsManager.Instance.Show_Applovin_Interstitial();
        // btntype 1 loads MainManue and 2 loads LevelSelection; any other value only shows the ad
        // and stays in this scene.
        if (btntype == 1)
        {
            AdsManager.Instance.Update_Firebase_Analytics("1_LevelSelection");
            SceneManager.LoadScene("MainManue");
        }
        if (btntype == 2)
        {
            AdsManager.Instance.Update_Firebase_Analytics("2_LevelSelection");
            SceneManager.LoadScene("LevelSelection");
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
