/*
 * Spins the object around z endlessly, restarting after every 1080 degrees at speed 200.
 */
using UnityEngine;

public class LoopRotate : MonoBehaviour {


	void Start () 
	{
		this.gameObject.transform.Rotate(new Vector3(0f,0f,0f));
		iTween.RotateTo (this.gameObject,iTween.Hash ("z",1080f, "loopType",iTween.LoopType.loop,"speed",200f, "easeType", iTween.EaseType.linear));
	}
	void Update () 
	{
	}
}
