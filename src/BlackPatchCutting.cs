/*
 * Runs a two-tool cutting sequence on a leather sheet. Each step starts the next through iTween
 * oncomplete callbacks and Invoke timers, both of which call methods by name. InitialStep slides
 * the sheet, sketch and buttons in; CallChckObject brings ChockObj in, and ChockCollisionHandler
 * starts FollowPath when ChockObj reaches PatchCollider, after which MoveBtnsToScreen hands the
 * enabled button over to the cutter. CutterBtnClick and FollowCutterPath repeat this for
 * CutterObj, MoveBackGround clears the scene, and CheckLevelCompleted either restarts the flow
 * with the level's patch or shows NextBtn. Objects are looked up with GameObject.Find, which only
 * returns active objects.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BlackPatchCutting : MonoBehaviour {
	/// <summary>
	/// Patch objects, one per level. Start shows index 0, and CheckLevelCompleted later leaves only
	/// CuttingArr[selectedLvl] active, so that value has to be a valid index into this array.
	/// </summary>
	public GameObject[] CuttingArr;

	// Use this for initialization
	void Start () {
        CuttingArr[0].SetActive(true);
        InitialStep();
        // Replaces the field's initial value of 1 with the level chosen in the selection scene;
        // the static value survives the scene load.
        selectedLvl = LevelHandler.selectedLevel;
    }
	/// <summary>
	/// Delays of 0, 1 and 1.5 seconds bring the sheet, sketch and buttons in one after another.
	/// Only the ChockBtn tween names a callback, so its tk2dButton is enabled when that slide ends,
	/// 6.5 seconds after the call.
	/// </summary>
	void InitialStep () {
        iTween.MoveTo(GameObject.Find("lether_Sheet"), iTween.Hash("x", -1f, "y", 0,"time", 5.0f, "delay", .0f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "", "oncompletetarget", this.gameObject));
        iTween.MoveTo(GameObject.Find("PatchSketch"), iTween.Hash("x", -1f, "y", 0,"time", 5.0f, "delay", 1.0f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "", "oncompletetarget", this.gameObject));
        iTween.MoveTo(GameObject.Find("ChockBtn"), iTween.Hash("x", 3.8f, "y", 1, "time", 5.0f, "delay", 1.5f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "EnableChokBtn", "oncompletetarget", this.gameObject));
        iTween.MoveTo(GameObject.Find("CutterBtn"), iTween.Hash("x", 3.61f, "y", -1f, "time", 5.0f, "delay", 1.5f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "", "oncompletetarget", this.gameObject));
    }
    void EnableChokBtn()
    {
        GameObject.Find("ChockBtn").GetComponent<tk2dButton>().enabled = true;
    }
    /// <summary>
    /// Moves both buttons off to x 6 while ChockObj comes in. ChockObj receives its dg component
    /// only from AdDragScript, after its 4-second move completes.
    /// </summary>
    void CallChckObject () {
        iTween.MoveTo(GameObject.Find("ChockObj"), iTween.Hash("x", 1.7f, "y", 1f, "time", 4.0f, "delay", .0f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "AdDragScript", "oncompletetarget", this.gameObject));
        iTween.MoveTo(GameObject.Find("ChockBtn"), iTween.Hash("x", 6f, "y", 1, "time", 5.0f, "delay", .0f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "", "oncompletetarget", this.gameObject));
        iTween.MoveTo(GameObject.Find("CutterBtn"), iTween.Hash("x", 6f, "y", -1, "time", 5.0f, "delay", .0f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "", "oncompletetarget", this.gameObject));
    }
    void AdDragScript ()
    {
        GameObject.Find("ChockObj").AddComponent<dg>();
        GameObject.Find("ChockObj").GetComponent<BoxCollider>().size = new Vector3(1, 1, 8);
    }
    public void FollowPath () {
        // Patch_Path has to exist as an iTweenPath in the scene. The Invoke below fires at 10
        // seconds, a third of the way through this 30-second path, and starts a new move on
        // ChockObj.
        iTween.MoveTo(GameObject.Find("ChockObj"), iTween.Hash("path", iTweenPath.GetPath("Patch_Path"), "time", 30));
        // Invoke looks the method up by name, so renaming MoveBtnsToScreen breaks this step
        // without a compile error.
        Invoke("MoveBtnsToScreen", 10f);
    }
    void MoveBtnsToScreen ()
    {
        print("ShowBTNS");
        iTween.MoveTo(GameObject.Find("ChockObj"), iTween.Hash("x", 9f, "y", 2f, "time", 5.0f, "delay", .0f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "", "oncompletetarget", this.gameObject));//ChockObj
        iTween.MoveTo(GameObject.Find("ChockBtn"), iTween.Hash("x", 3.8f, "y", 1, "time", 5.0f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "", "oncompletetarget", this.gameObject));//button 
        iTween.MoveTo(GameObject.Find("CutterBtn"), iTween.Hash("x", 3.61f, "y", -1f, "time", 5.0f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "", "oncompletetarget", this.gameObject));//button

        GameObject.Find("ChockBtn").GetComponent<tk2dButton>().enabled = false;//disable after Use
        GameObject.Find("CutterBtn").GetComponent<tk2dButton>().enabled = true;//Enable cutter
    }
    //cutter calls
    void CutterBtnClick ()
    {
        // The buttons leave after a 0.2-second delay while CutterObj comes in; AdCutterDrag runs
        // when CutterObj's move completes.
        iTween.MoveTo(GameObject.Find("ChockBtn"), iTween.Hash("x", 6f, "y", 1, "time", 5.0f,"delay",0.2f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "", "oncompletetarget", this.gameObject));
        iTween.MoveTo(GameObject.Find("CutterBtn"), iTween.Hash("x", 6f, "y", -1, "time", 5.0f, "delay", 0.2f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "", "oncompletetarget", this.gameObject));
        iTween.MoveTo(GameObject.Find("CutterObj"), iTween.Hash("x", 1.7f, "y", 1f, "time", 5.0f, "delay", .0f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "AdCutterDrag", "oncompletetarget", this.gameObject));

    }
    void AdCutterDrag ()
    {

        GameObject.Find("CutterObj").AddComponent<dg>();
        // ChockCollisionHandler disabled PatchCollider when ChockObj hit it. Re-enabling it here
        // lets CutterObj's own hit start FollowCutterPath.
        GameObject.Find("PatchCollider").GetComponent<BoxCollider>().enabled = true;
    }
    public void FollowCutterPath()
    {
        // Reuses Patch_Path, so the cutter traces the same route as ChockObj; MoveBackGround fires
        // 10 seconds in.
        iTween.MoveTo(GameObject.Find("CutterObj"), iTween.Hash("path", iTweenPath.GetPath("Patch_Path"), "time", 30));
        Invoke("MoveBackGround", 10f);
    }

    void MoveBackGround ()
    {
        iTween.MoveTo(GameObject.Find("CutterObj"), iTween.Hash("x", 9f, "y", 2f, "time", 5.0f, "delay", .0f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "", "oncompletetarget", this.gameObject));
        iTween.MoveTo(GameObject.Find("lether_Sheet"), iTween.Hash("x", -10f, "y", 0, "time", 5.0f, "delay", .0f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "", "oncompletetarget", this.gameObject));
        iTween.MoveTo(GameObject.Find("PatchSketch"), iTween.Hash("x", -1f, "y", 6f, "time", 5.0f, "delay", .0f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "", "oncompletetarget", this.gameObject));
        // TrimmedPiece is shown at the same moment every child of CutterObjsParent has its mesh
        // hidden.
        GameObject.Find("TrimmedPiece").GetComponent<MeshRenderer>().enabled = true; //show trimmedPiece
        CuttingPatchMesh(false);
        // The 5-second wait equals the duration of the 5-second tweens above, so
        // CheckLevelCompleted runs once they have had their full time.
        Invoke("CheckLevelCompleted", 5);
    }
    int roundCount;
    int selectedLvl = 1;
    /// <summary>
    /// The first call loads the patch for the selected level and restarts the flow; the second
    /// shows the next button. roundCount is never reset, so only two rounds happen.
    /// </summary>
    void CheckLevelCompleted ()
    {
        roundCount++;
        if (roundCount == 1)
        {
            // Hides every patch so that only the selected one stays active. For example,
            // selectedLvl 2 leaves CuttingArr[2] as the only active entry.
            for (int i=0;i< CuttingArr.Length;i++)
            {
                CuttingArr[i].SetActive(false);
            }
            CuttingArr[selectedLvl].SetActive(true);
            ResetGameState();
            
        }
        else
        {
            print("Level Completed");
            iTween.MoveTo(GameObject.Find("NextBtn"), iTween.Hash("x", 0f, "y", -2.5f, "time", 5.0f, "delay", .0f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "", "oncompletetarget", this.gameObject));
        }
    }
    /// <summary>
    /// Undoes what the first round switched off. InitialStep replays the slide-ins, and its
    /// ChockBtn callback enables that button again. The colliders of the CutterObjsParent children,
    /// PatchCollider, ChockObj and CutterObj are turned back on. Meshes hidden by
    /// CuttingPatchMesh(false) stay hidden.
    /// </summary>
    void ResetGameState()
    {
        InitialStep();
        CuttingPatchsCollider(true);
        GameObject.Find("PatchCollider").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("ChockObj").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("CutterObj").GetComponent<BoxCollider>().enabled = true;
    }
    void CuttingPatchsCollider (bool isEnable)
    {
        // foreach over a Transform visits direct children only. Each child needs a BoxCollider,
        // because GetComponent finds nothing on a child without one and the access then throws.
        foreach(Transform child in GameObject.Find("CutterObjsParent").transform)
        {
            child.gameObject.GetComponent<BoxCollider>().enabled = isEnable;
        }
    }
    void CuttingPatchMesh(bool isEnable)
    {
        foreach (Transform child in GameObject.Find("CutterObjsParent").transform)
        {
            child.gameObject.GetComponent<MeshRenderer>().enabled = isEnable;
        }
    }
    void NextLevelButton ()
    {
        AdsManager.Instance.Show_Applovin_Interstitial();
        AdsManager.Instance.Update_Firebase_Analytics("4_BlackPatchCut");
        // Goes on to the sewing step.
        SceneManager.LoadScene("BlackPatchCut");
    }
    // Update is called once per frame
    void Update () {
		
	}
}
