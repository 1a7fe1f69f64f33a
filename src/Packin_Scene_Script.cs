/*
 * Moves four items, b1 to b4, one at a time into a collection spot, then shows the end buttons. A
 * copy on each item reacts when that item enters the object named forcollestion: it shows the
 * item's _pos mesh, hides the item and its collider, and slides the _pos object down after 2
 * seconds. b1 calls Nxt_bal2 at once, b2 and b3 hand over through their tween's oncomplete
 * (Nxt_bal3, Nxt_bal4), and b4 ends in Game_over. Packing_Game_Manager_Script brings b1 in at
 * scene start.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Packin_Scene_Script : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    private void OnTriggerEnter(Collider other)
    {

        if (other.gameObject.name == "forcollestion")
        {
            if (this.name == "b1")
            {
                print("reunining");
                GameObject.Find("b1_pos").GetComponent<MeshRenderer>().enabled = true;
                GameObject.Find("b1").GetComponent<MeshRenderer>().enabled = false;
                // With its collider off, each item runs its branch only once.
                GameObject.Find("b1").GetComponent<BoxCollider>().enabled = false;
                // A 2-second delay plus a 5-second time puts b1_pos at x 0.0708, y -2.15 about 7
                // seconds after the hit.
                iTween.MoveTo(GameObject.Find("b1_pos"), iTween.Hash("x", 0.0708f, "y", -2.15f, "time", 5.0f, "delay", 2f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", this.gameObject));
                print("reunining");

                // Unlike b2 and b3, b1 starts the next item right away instead of waiting for its
                // own tween. b2 therefore starts moving 2 seconds after the hit, while b1_pos is
                // still on its way.
                Nxt_bal2();
            }

            else if (this.name == "b2")
            {
                print("reunining");
                GameObject.Find("b2_pos").GetComponent<MeshRenderer>().enabled = true;
                GameObject.Find("b2").GetComponent<MeshRenderer>().enabled = false;
                GameObject.Find("b2").GetComponent<BoxCollider>().enabled = false;
                // The oncomplete goes to this object, so Nxt_bal3 runs on b2's own script
                // instance.
                iTween.MoveTo(GameObject.Find("b2_pos"), iTween.Hash("x", 0.0708f, "y", -2.15f, "time", 5.0f, "delay", 2f, "easetype", iTween.EaseType.linear, "oncomplete", "Nxt_bal3", "oncompletetarget", this.gameObject));
                print("reunining");
            }
            else if (this.name == "b3")
            {
                print("reunining");
                GameObject.Find("b3_pos").GetComponent<MeshRenderer>().enabled = true;
                GameObject.Find("b3").GetComponent<MeshRenderer>().enabled = false;
                GameObject.Find("b3").GetComponent<BoxCollider>().enabled = false;
                iTween.MoveTo(GameObject.Find("b3_pos"), iTween.Hash("x", 0.0708f, "y", -2.15f, "time", 5.0f, "delay", 2f, "easetype", iTween.EaseType.linear, "oncomplete", "Nxt_bal4", "oncompletetarget", this.gameObject));
                print("reunining");
            }

            else if (this.name == "b4")
            {
                print("reunining");
                GameObject.Find("b4_pos").GetComponent<MeshRenderer>().enabled = true;
                GameObject.Find("b4").GetComponent<MeshRenderer>().enabled = false;
                GameObject.Find("b4").GetComponent<BoxCollider>().enabled = false;
                // b4_pos stops higher, at y -0.43, and its arrival calls Game_over.
                iTween.MoveTo(GameObject.Find("b4_pos"), iTween.Hash("x", 0.0708f, "y", -0.43f, "time", 5.0f, "delay", 2f, "easetype", iTween.EaseType.linear, "oncomplete", "Game_over", "oncompletetarget", this.gameObject));
                print("reunining");
            }
        }
    }

    void Nxt_bal2()
    {
        print("nxt");
        // Each next item goes to x -3.37, y 1.05, close to where Packing_Game_Manager_Script
        // placed b1 (x -3.45, y 0.85). The chain continues only when that item reaches
        // forcollestion.
        iTween.MoveTo(GameObject.Find("b2"), iTween.Hash("x", -3.37f, "y", 1.05f, "time", 5.0f, "delay", 2f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", this.gameObject));
        print("empty");
    }

    void Nxt_bal3()
    {
        iTween.MoveTo(GameObject.Find("b3"), iTween.Hash("x", -3.37f, "y", 1.05f, "time", 5.0f, "delay", 2f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", this.gameObject));
    }

    void Nxt_bal4()
    {
        iTween.MoveTo(GameObject.Find("b4"), iTween.Hash("x", -3.37f, "y", 1.05f, "time", 5.0f, "delay", 2f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", this.gameObject));
    }
    void Game_over()
    {
        // reply and homebtn come in together after the same 2-second delay.
        iTween.MoveTo(GameObject.Find("reply"), iTween.Hash("x", 2.492123f, "y", -1.736827f, "time", 5.0f, "delay", 2f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", this.gameObject));
        iTween.MoveTo(GameObject.Find("homebtn"), iTween.Hash("x", -3.39f, "y", -1.736827f, "time", 5.0f, "delay", 2f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", this.gameObject));
        print("btns calling");
    }

    // Update is called once per frame
    void Update()
    {

    }
}
