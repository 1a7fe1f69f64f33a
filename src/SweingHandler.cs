/*
 * Drives a sewing step through two rounds. Each SewingDone call waits two seconds; the first round
 * swaps in the cutting object for the selected level and resets the dg counter, while later rounds
 * slide NextBtn into view. Pointer objects advance one entry per UpdatePointer call, starting in
 * Start.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SweingHandler : MonoBehaviour
{
	public static SweingHandler instance;
	public GameObject[] CuttingArr;
	public GameObject[] pointerArr;
	/// <summary>
	/// Next pointerArr entry to show: UpdatePointer uses it and then increments it, so Start shows
	/// entry 0 and leaves it at 1.
	/// </summary>
	private int pointerIndx;
	private int roundCount;
	private int selectedLvl = 1;

	void Start ()
	{
		if (instance == null)
		{
			instance = this;
		}

		UpdatePointer ();
		selectedLvl = LevelHandler.selectedLevel;
	}

	public void SewingDone ()
	{
		Invoke ("CheckLevelCompleted", 2f);
	}

	void CheckLevelCompleted ()
	{
		roundCount++;
		if (roundCount == 1)
		{
			for (int i = 0; i < CuttingArr.Length; i++)
			{
				CuttingArr [i].SetActive (false);
			}
			// selectedLvl indexes CuttingArr directly, so level 1 shows element 1, not element 0.
			CuttingArr [selectedLvl].SetActive (true);
			ResetWheel ();

		} else
		{
			print ("Level Completed");
			iTween.MoveTo (GameObject.Find ("NextBtn"), iTween.Hash ("x", 3.8f, "y", -2f, "time", 5f, "delay", 0f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", string.Empty, "oncompletetarget", gameObject));
		}

	}

	public void ResetWheel ()
	{
		dg.instance.Reset_Counter ();
		print ("rest here your num_count frmor  dg Script");
	}

	void UpdatePointer ()
	{
		for (int i = 0; i < pointerArr.Length; i++)
		{
			pointerArr [i].SetActive (false);
		}
		pointerArr [pointerIndx++].SetActive (true);
	}

	void ThreadStand ()
	{
		GameObject.Find ("NalkkiBtn").GetComponent<MeshRenderer> ().enabled = false;
		GameObject.Find ("NalkkiBtn").GetComponent<BoxCollider> ().enabled = false;
		// The stand moves over five seconds, while the pointer advances at once.
		iTween.MoveTo (GameObject.Find ("NalikiStand"), iTween.Hash ("x", -3.3f, "y", -0.3f, "time", 5f, "easetype", iTween.EaseType.easeInOutElastic, "oncomplete", string.Empty, "oncompletetarget", gameObject));
		UpdatePointer ();
	}

	void Load_Next_Scene ()
	{
		AdsManager.Instance.Update_Firebase_Analytics ("5_Joining_Scene");
		SceneManager.LoadScene ("Joining_Scene");
	}


	void Update ()
	{
		
	}
}
