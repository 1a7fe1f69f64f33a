/*
 * Scrolls the material's main texture sideways at speed cycles per second and puts back the
 * original offset when disabled. On start it also raises two named particle systems to sorting
 * order 50 and plays them.
 */
using UnityEngine;

public class bgScrollling: MonoBehaviour
{
	public float speed ; 
	private Vector2 savedOffset;

	void Start () 
	{
		savedOffset = GetComponent<Renderer>().sharedMaterial.GetTextureOffset ("_MainTex");
		GameObject.Find ("collision").GetComponent<ParticleSystem> ().GetComponent<Renderer>().sortingOrder = 50;
		GameObject.Find ("collision").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("partical1").GetComponent<ParticleSystem> ().GetComponent<Renderer>().sortingOrder = 50;
		GameObject.Find ("partical1").GetComponent<ParticleSystem> ().Play ();
	}

	void Update () 
	{
	
		// Repeat keeps x in [0, 1). With speed 0.1 at 12 s, 1.2 wraps to 0.2.
		float x = Mathf.Repeat (Time.time * speed , 1);
		Debug.Log ("X1 :"+x);
		Vector2 offset = new Vector2 (x , 0);

		GetComponent<Renderer>().sharedMaterial.SetTextureOffset ("_MainTex", offset);
	}

	void OnDisable()
	{
		// sharedMaterial is shared by every renderer that uses it, so the offset saved in Start is
		// restored here.
		GetComponent<Renderer> ().sharedMaterial.SetTextureOffset ("_MainTex", savedOffset);
	}
}
