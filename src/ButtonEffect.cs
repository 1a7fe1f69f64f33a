using UnityEngine;

public class ButtonEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Starting at +5 degrees makes the ping-pong swing between +5 and -5 at 45 degrees per
		// second.
		this.gameObject.transform.Rotate(new Vector3(0f,0f,5f));

		iTween.RotateTo (this.gameObject,iTween.Hash ("z",-5f, "loopType",iTween.LoopType.pingPong, "speed",45f, "easeType", iTween.EaseType.linear));

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
