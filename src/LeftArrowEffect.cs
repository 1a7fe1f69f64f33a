using UnityEngine;

public class LeftArrowEffect : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
		// Moves 0.8 units toward +x and back every half second, with z fixed at -1.
		iTween.MoveTo (this.gameObject, iTween.Hash ("position", new Vector3 (this.gameObject.transform.position.x+0.8f, this.gameObject.transform.position.y,-1), "easeType", iTween.EaseType.easeOutSine, "time", 0.5f, "loopType", iTween.LoopType.pingPong));
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
