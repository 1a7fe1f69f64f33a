/*
 * Wobbles with a looping elastic squash to (0.9, 1) over 0.3 s. It names scaleeffect as its
 * oncomplete callback, which starts a slower 0.8 s loop toward (1, 0.9).
 */
using UnityEngine;

public class jellyeffect : MonoBehaviour {

	// Use this for initialization
	void Start () {

		iTween.ScaleTo (this.gameObject, iTween.Hash ("x", 0.9f, "y", 1f, "time", 0.3f,"easetype",iTween.EaseType.easeOutElastic, "loopType",iTween.LoopType.pingPong,"oncomplete", "scaleeffect", "oncompletetarget", this.gameObject));
	}
	void scaleeffect()
	{
		iTween.ScaleTo (this.gameObject, iTween.Hash ("x", 1f, "y", 0.9f, "time", 0.8f,"easetype",iTween.EaseType.easeOutElastic, "loopType",iTween.LoopType.pingPong));
	}

	// Update is called once per frame
	void Update () {

	}
}
