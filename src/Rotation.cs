/*
 * Tilts the object 5 degrees, then turns it once toward z = -15000 at speed 20, without looping.
 */
using UnityEngine;

public class Rotation : MonoBehaviour {

	// Use this for initialization
	void Start ()
	{

		this.gameObject.transform.Rotate(new Vector3(0f,0f,5f));
		iTween.RotateTo (this.gameObject, iTween.Hash ("z",-15000f,"speed", 20f, "easeType", iTween.EaseType.linear));

	}
		
	void Update ()
	{

	}
}
