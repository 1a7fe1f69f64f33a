/*
 * Trigger handler shared by ChockObj and CutterObj, branching on its own object's name. ChockObj
 * reaching PatchCollider starts BlackPatchCutting.FollowPath, and ChockObj touching a
 * ChakMark-tagged object reveals that object's mesh. CutterObj reaching PatchCollider starts
 * FollowCutterPath.
 */
using UnityEngine;

public class ChockCollisionHandler : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}

    private void OnTriggerEnter(Collider other)
    {
        if(this.name == "ChockObj")
        {
            if (other.name == "PatchCollider")
            {
                // Disabling PatchCollider makes this fire once, until AdCutterDrag re-enables it
                // for the cutter.
                other.GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("BlaclPatch").GetComponent<BlackPatchCutting>().FollowPath();
            }
            else if (other.tag == "ChakMark")
            {
                other.GetComponent<BoxCollider>().enabled = false;
                other.GetComponent<MeshRenderer>().enabled = true;
            }
        }
        else if(this.name == "CutterObj")
        {
            if (other.name == "PatchCollider")
            {
                // CutterObj also turns off its own collider; ResetGameState turns it back on.
                this.GetComponent<BoxCollider>().enabled = false;
                other.GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("BlaclPatch").GetComponent<BlackPatchCutting>().FollowCutterPath();
            }
        }
    }
    // Update is called once per frame
    void Update () {
		
	}
}
