using UnityEngine;

public class MoveTo : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	/// <summary>
	/// A one-shot move to X,Y that leaves z unchanged. When it finishes, oncompleteFunction is
	/// invoked by name on oncompleteTarget.
	/// </summary>
	public void Moveto(GameObject target,float X,float Y,float time, float delaytime,iTween.EaseType easingEffect, string oncompleteFunction,GameObject oncompleteTarget)
	{
		iTween.MoveTo(target, iTween.Hash ("x", X, "y", Y, "time", time, "delay",delaytime, "easetype",easingEffect, "oncomplete", oncompleteFunction,"oncompletetarget", oncompleteTarget));
	}
	// Update is called once per frame
	void Update () {
	
	}
}
