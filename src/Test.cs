using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Empty behaviour; attaching it to an object changes nothing at runtime.
/// </summary>
public class Test : MonoBehaviour
{
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
						
	}
		
		
}
