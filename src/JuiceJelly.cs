/*
 * Wobbles the object with a looping elastic scale to (1, 1) over 0.1 s. It names scaleeffect as
 * its oncomplete callback, which starts a loop toward (1, 0.9).
 */
using UnityEngine;

public class JuiceJelly : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
		iTween.ScaleTo (this.gameObject, iTween.Hash ("x", 1f, "y", 1f, "time", 0.1f,"easetype",iTween.EaseType.easeOutElastic, "loopType",iTween.LoopType.pingPong,"oncomplete", "scaleeffect", "oncompletetarget", this.gameObject));
	}
	/// <summary>
	/// Invoked by name through the string in Start, so the two must match.
	/// </summary>
	void scaleeffect()
	{
		iTween.ScaleTo (this.gameObject, iTween.Hash ("x", 1f, "y", 0.9f, "time", 0.1f,"easetype",iTween.EaseType.easeOutElastic, "loopType",iTween.LoopType.pingPong));
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
