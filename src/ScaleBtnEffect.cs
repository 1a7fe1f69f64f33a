/*
 * Pulses the button up to scale 1.1 and back with an elastic half-second loop.
 */
using UnityEngine;

public class ScaleBtnEffect : MonoBehaviour {


	void Start () 
	{
		iTween.ScaleTo (this.gameObject, iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 0.5f,"easetype",iTween.EaseType.easeOutElastic, "loopType",iTween.LoopType.pingPong));
	}
		
}
