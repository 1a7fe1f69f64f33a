/*
 * Trigger handler for the sewing step, split by its own object's name. On NalikiCollider, the
 * arrival of BlackNaliki removes its dg component, swaps its mesh for MachineNalki, moves
 * NalikiStand off and brings TrimmedPiece in. When that move completes, Trimmedpiece_bOX arms
 * NeedleCollider. On TrimmedPiece, meeting NeedleCollider disables that collider, so the branch
 * reacts once.
 */
using UnityEngine;

public class SweingCollisionHandler : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
    private void OnTriggerEnter(Collider other)
    {
        if (this.name == "NalikiCollider")
        {
            if (other.gameObject.name == "BlackNaliki")
            {
                // Destroying the dg component means BlackNaliki no longer carries it after this
                // hit.
                Destroy(other.GetComponent<dg>());
                GameObject.Find("MachineNalki").GetComponent<MeshRenderer>().enabled = true;
                other.GetComponent<MeshRenderer>().enabled = false;
                iTween.MoveTo(GameObject.Find("NalikiStand"), iTween.Hash("x", -7.3f, "y", -0.3f, "time", 5.0f, "easetype", iTween.EaseType.easeInOutElastic, "oncomplete", "", "oncompletetarget", this.gameObject));
                // The TrimmedPiece move's oncomplete is what enables NeedleCollider, so the needle
                // step waits for this 5-second move.
                iTween.MoveTo(GameObject.Find("TrimmedPiece"), iTween.Hash("x", -2.64f, "y", 0.3f, "time", 5.0f, "easetype", iTween.EaseType.easeInOutElastic, "oncomplete", "Trimmedpiece_bOX", "oncompletetarget", this.gameObject));
            }
        }
        else if (other.gameObject.name == "NeedleCollider")
        {
            if(this.name == "TrimmedPiece")
            {
                GameObject.Find("NeedleCollider").GetComponent<BoxCollider>().enabled = false;
                print("#### Play Animation HERE");
            }
        }
    }

    void Stopp ()
    {
        GameObject.Find("TrimmedPiece").GetComponent<Animator>().enabled = false;
    }
    void Trimmedpiece_bOX ()
    {
        // NeedleCollider is enabled only here, so the needle trigger can't fire before
        // TrimmedPiece has arrived.
        GameObject.Find("NeedleCollider").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("TrimmedPiece").GetComponent<MeshRenderer>().enabled = true;
        GameObject.Find("Pointer (2)").GetComponent<MeshRenderer>().enabled = false;
        GameObject.Find("Pointer").GetComponent<MeshRenderer>().enabled = true;
        
    }
	// Update is called once per frame
	void Update () {
		
	}
}
