/*
 * Lets the player drag a sprite with the mouse and returns it to its starting local position on
 * release, raising the optional down, move and up events at each stage. The object named GolChakr
 * works as a sewing wheel: while it is held, the PinTop and Pin needles bob and TrimmedPiece
 * animates. Once a release comes with num_count above 1690, it calls
 * SweingHandler.instance.SewingDone and disables the wheel's collider until Reset_Counter turns it
 * back on.
 */
using UnityEngine;

[RequireComponent (typeof(BoxCollider))]
public class dg : MonoBehaviour {

	public static dg instance;
	bool wheelHeld;
	Vector3 screenPoint;
	Vector3 offset;
	public Vector3 myPos;
	public int Sortorder;
	int flag1;
	int flag2;
	int flagb;
		
	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;

	/// <summary>
	/// Hold counter: it starts at 1 and gains one per press and one per frame held. 1690 is the
	/// threshold for finishing the sewing.
	/// </summary>
	int num_count =1;

	void Start()
	{
		// The wheel's dg is the static instance, which SweingHandler resets after each round.
		if(name == "GolChakr")
		{
			instance = this;
		}

		myPos = transform.localPosition;
		Sortorder = gameObject.GetComponent<tk2dSprite>().SortingOrder;
	}
	public Vector3 Pos;
	void OnMouseDown()
	{
		// Offset from the cursor's world point to the object, so a drag keeps the grab point under
		// the cursor instead of snapping the centre to it.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3 (Input.mousePosition.x,Input.mousePosition.y, screenPoint.z));
	
		iTween.Pause (this.gameObject);

		if (name== "GolChakr") {
			wheelHeld = true;
			num_count++;
			print ( "number=="+num_count);

			if (num_count <= 1690) {
				iTween.Resume (GameObject.Find ("PinTop"));
				iTween.Resume (GameObject.Find ("Pin"));
			} else {
				iTween.Pause (GameObject.Find ("PinTop"));
				iTween.Pause (GameObject.Find ("Pin"));
			}

			GameObject.Find ("PinTop").GetComponent<DownArrowEffect>().enabled = true;
			GameObject.Find ("Pin").GetComponent<DownArrowEffect>().enabled = true;
			GameObject.Find ("TrimmedPiece").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("TrimmedPiece").GetComponent<Animator> ().SetTrigger ("stop");
			// This runs after the enables above, so at 1690 or more the needles are paused and
			// their DownArrowEffect is switched off again.
			if (num_count >= 1690) {
				iTween.Pause (GameObject.Find ("PinTop"));
				iTween.Pause (GameObject.Find ("Pin"));
				GameObject.Find ("PinTop").GetComponent<DownArrowEffect>().enabled = false;
				GameObject.Find ("Pin").GetComponent<DownArrowEffect>().enabled = false;
				print ( "Arry Clled nxt");
			}

		}

		if (ActionDownEvent != null)
		{
			ActionDownEvent();
		}

	}
		
	void OnMouseDrag()
	{
		Vector3 MouseCoordinate = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
	
		Vector3 currentpos =  Camera.main.ScreenToWorldPoint(MouseCoordinate) + offset;
		
		gameObject.transform.position = new Vector3(currentpos.x , currentpos.y ,-1.0f) ;

		if(name == "part1")
		{
			// The body is placed while it is still being dragged, once the object enters 0 < x <
			// 0.4 and -0.5 < y < -0.2. It is then destroyed, which ends the drag.
			if(gameObject.transform.position.x>0f)
			{
				if(gameObject.transform.position.y > -0.5f)
				{
					if(gameObject.transform.position.x <0.4f )
					{
						if(gameObject.transform.position.y < -0.2f)
						{
							print ("Place Body ");
							GameObject.Find ("partsample1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
							GameObject.Find ("part1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
							GameObject.Find ("BikeBaseIndicator").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
							GameObject.Find ("BikeHandleIndicator").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
							Destroy (gameObject);
						}
					}
				}
			}
		}

		if(flag1==0)
		{
			Pos=this.transform.position;
			flag1=1;
		}

		if(Pos!=this.transform.position)
		{
			flag1=0;
			flag2 = 0;
		}

		if(ActionMoveEvent != null)
		{
			ActionMoveEvent();
		}

	}
		
	void OnMouseUp()
	{
		Cursor.visible = true;
		iTween.Resume (this.gameObject);
		// myPos is the local position captured in Start, so every release puts the object back
		// where it began.
		gameObject.transform.localPosition = myPos;

		if (name == "GolChakr") {
			if (num_count <= 1690) {
				iTween.Pause (GameObject.Find ("PinTop"));
				iTween.Pause (GameObject.Find ("Pin"));
			} else {
				GameObject.Find ("PinTop").GetComponent<DownArrowEffect>().enabled = false;
				GameObject.Find ("Pin").GetComponent<DownArrowEffect>().enabled = false;
				print ( "Sweing Class _Clled befor");
				SweingHandler.instance.SewingDone ();
				print ( "Sweing Class _Clled");
				GameObject.Find ("GolChakr").GetComponent<BoxCollider>().enabled = false;
				// Zeroed here, but Reset_Counter sets it to 1 and re-enables the collider.
				num_count = 0;
			}

			iTween.Pause (GameObject.Find ("PinTop"));
			iTween.Pause (GameObject.Find ("Pin"));
			GameObject.Find ("TrimmedPiece").GetComponent<Animator> ().enabled = false;
			wheelHeld = false;
		}

		if(ActionUpEvent != null)
		{
			ActionUpEvent();
		}
	}
	/// <summary>
	/// Always targets the object named GolChakr, whichever dg instance calls it.
	/// </summary>
	public void Reset_Counter()
	{
		GameObject.Find ("GolChakr").GetComponent<BoxCollider>().enabled = true;
		num_count = 1;
		print ("Count_number is ==" +num_count);
	}

	void Update()
	{
		if(wheelHeld)
		{
			num_count++;
		}
	}
}
