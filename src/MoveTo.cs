using UnityEngine;

public class MoveTo : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	/// <summary>
	/// A one-shot move to X,Y that leaves z unchanged. When it finishes, oncompltefunction is
	/// invoked by name on obj.
	/// </summary>
	public void Moveto(GameObject gameobjectname,float X,float Y,float time, float delaytime,iTween.EaseType easingEffect, string oncompltefunction,GameObject obj)
	{
		iTween.MoveTo(gameobjectname, iTween.Hash ("x", X, "y", Y, "time", time, "delay",delaytime, "easetype",easingEffect, "oncomplete", oncompltefunction,"oncompletetarget", obj));
	}
	// Update is called once per frame
	void Update () {
	
	}
}
