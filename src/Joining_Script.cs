/*
 * Places three pieces in turn with a claw. A copy on each of boll1, boll2 and boll3 reacts when
 * that piece enters boll_pos: it shows the matching placed mesh, hides its own mesh and swings
 * claw_items out. The claw's oncomplete goes back to the same piece and hands over to the next
 * piece through Nxt_bal and Nxt_bal_3, or, after the third piece, slides in the next button
 * through Nxt_Btn. The order holds because only these callbacks turn on the next piece's mesh and
 * collider.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class Joining_Script : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    private void OnTriggerEnter(Collider other)
    {

        // All three pieces test for the same object name, boll_pos, while boll2 and boll3 show
        // boll2_pos and boll3_pos.
        if (other.gameObject.name == "boll_pos")
        {
            if (this.name == "boll1")
            {
                GameObject.Find("boll_pos").GetComponent<MeshRenderer>().enabled = true;
                GameObject.Find("boll1").GetComponent<MeshRenderer>().enabled = false;
                iTween.MoveTo(GameObject.Find("claw_items"), iTween.Hash("x", -5.89f, "y", -0.98f, "time", 5.0f, "easetype", iTween.EaseType.easeInOutElastic, "oncomplete", "Nxt_bal", "oncompletetarget", this.gameObject));
            }

            else if (this.name == "boll2")
            {
                GameObject.Find("boll2_pos").GetComponent<MeshRenderer>().enabled = true;
                GameObject.Find("boll2").GetComponent<MeshRenderer>().enabled = false;
                iTween.MoveTo(GameObject.Find("claw_items"), iTween.Hash("x", -5.89f, "y", -0.98f, "time", 5.0f, "easetype", iTween.EaseType.easeInOutElastic, "oncomplete", "Nxt_bal_3", "oncompletetarget", this.gameObject));
            }
            else if (this.name == "boll3")
            {
                GameObject.Find("boll3_pos").GetComponent<MeshRenderer>().enabled = true;
                GameObject.Find("boll3").GetComponent<MeshRenderer>().enabled = false;
                iTween.MoveTo(GameObject.Find("claw_items"), iTween.Hash("x", -5.89f, "y", -0.98f, "time", 5.0f, "easetype", iTween.EaseType.easeInOutElastic, "oncomplete", "Nxt_Btn", "oncompletetarget", this.gameObject));
            }
        }
    }

    void Nxt_bal()
    {
        // Turning off boll1's collider keeps it from starting this chain again. The claw goes back
        // to x -3.71, the same spot Game_Manager_Joing_Script sends it to at start.
        GameObject.Find("boll1").GetComponent<BoxCollider>().enabled = false;
        iTween.MoveTo(GameObject.Find("claw_items"), iTween.Hash("x", -3.71f, "y", -0.98f, "time", 5.0f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", this.gameObject));

        // boll2 becomes visible and able to trigger only now, which keeps the pieces in order.
        GameObject.Find("boll2").GetComponent<MeshRenderer>().enabled = true;
        GameObject.Find("boll2").GetComponent<BoxCollider>().enabled = true;
    }

    void Nxt_bal_3()
    {
        GameObject.Find("boll2").GetComponent<BoxCollider>().enabled = false;
        iTween.MoveTo(GameObject.Find("claw_items"), iTween.Hash("x", -3.71f, "y", -0.98f, "time", 5.0f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", this.gameObject));

        GameObject.Find("boll3").GetComponent<MeshRenderer>().enabled = true;
        GameObject.Find("boll3").GetComponent<BoxCollider>().enabled = true;
    }

    /// <summary>
    /// Empty body: a Ball_1 message reaching this component does nothing.
    /// </summary>
    void Ball_1()
    {
    }

    void Nxt_Btn()
    {
        // Last link of the chain, reached only from boll3's placement.
        iTween.MoveTo(GameObject.Find("nxtbtn"), iTween.Hash("x", -2.26766f, "y", 0.623764f, "time", 5.0f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", this.gameObject));
    }

    void Next_Scene_Load ()
    {
        // The analytics event is sent before LoadScene replaces this scene.
        AdsManager.Instance.Update_Firebase_Analytics("6_PackingScene");
        SceneManager.LoadScene("packing_scene");
    }

    // Update is called once per frame
    void Update()
    {

    }
}
