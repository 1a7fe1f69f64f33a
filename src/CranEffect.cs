using UnityEngine;

public class CranEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// The tilt to -3 comes first, so the one-second ping-pong swings between -3 and +3.
		this.gameObject.transform.Rotate(new Vector3(0f,0f,-3f));
		iTween.RotateTo (this.gameObject,iTween.Hash ("z",3, "loopType",iTween.LoopType.pingPong,"time",1f, "easeType", iTween.EaseType.linear));
	
	}
	
	// Update is called once per frame
	void Update () {

	}
}
