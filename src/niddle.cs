using UnityEngine;

public class niddle : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Starts at -5 degrees, then swings to +5 and back every 0.7 s.
		this.gameObject.transform.Rotate(new Vector3(0f,0f,-5f));
		iTween.RotateTo (this.gameObject,iTween.Hash ("z",5, "loopType",iTween.LoopType.pingPong,"time",0.7f, "easeType", iTween.EaseType.linear));
	
	}
	
	// Update is called once per frame
	void Update () {

	}
}
