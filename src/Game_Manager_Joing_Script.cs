/*
 * Sets up the joining scene from LevelHandler.selectedLevel. Level 1 shows blackb, 2 shows grenb
 * and 3 shows blueackb, and each then slides claw_items to x -3.71, y -0.98 over 5 seconds. Any
 * other value, including the default 0, activates nothing and leaves the claw in place.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Game_Manager_Joing_Script : MonoBehaviour
{
    public GameObject blackb;
    public GameObject blueackb;
    public GameObject grenb;
    void Start()
    {
        
    if (LevelHandler.selectedLevel == 1)
        {
            blackb.SetActive(true);
            // When the claw arrives, iTween sends the Ball_1 message by name to this object.
            iTween.MoveTo(GameObject.Find("claw_items"), iTween.Hash("x", -3.71f, "y", -0.98f, "time", 5.0f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "Ball_1", "oncompletetarget", this.gameObject));
        }

        else if (LevelHandler.selectedLevel == 2)
        {
            grenb.SetActive(true);
            iTween.MoveTo(GameObject.Find("claw_items"), iTween.Hash("x", -3.71f, "y", -0.98f, "time", 5.0f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "Ball_1", "oncompletetarget", this.gameObject));
        }

        else if (LevelHandler.selectedLevel == 3)
        {
            blueackb.SetActive(true);
            iTween.MoveTo(GameObject.Find("claw_items"), iTween.Hash("x", -3.71f, "y", -0.98f, "time", 5.0f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "Ball_1", "oncompletetarget", this.gameObject));
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
