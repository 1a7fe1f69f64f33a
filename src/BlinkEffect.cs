/*
 * Makes a tk2dSprite blink. It stays fully transparent for a random 2 to 4 seconds, then opaque
 * for 0.5 to 1 second, and repeats.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BlinkEffect : MonoBehaviour {

	void Start () {
        StartCoroutine(blinkEffect()) ;
	}
	
	void Update () {
		
	}

    IEnumerator blinkEffect()
    {
        gameObject.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        yield return new WaitForSeconds(Random.Range(2f, 4f)) ;

        gameObject.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        yield return new WaitForSeconds(Random.Range(0.5f, 1f));

        // Repeats the cycle by starting a fresh coroutine at the end of this one.
        StartCoroutine(blinkEffect()) ;
    }
}
