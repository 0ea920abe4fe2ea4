using UnityEngine;

/// <summary>
/// Drags the jar or the stick on the 2D plane. The jar released inside the machine's bowl ("col")
/// is poured; the stick held inside the bowl spins the candy up to its full size.
/// </summary>
public class s1_drag : MonoBehaviour
{
	private Vector3 offset;

	void OnMouseDown()
	{
		// The grab offset keeps the object from snapping its pivot to the pointer.
		offset = transform.position - Camera.main.ScreenToWorldPoint (Input.mousePosition);
	}

	void OnMouseDrag()
	{
		Vector3 curPosition = Camera.main.ScreenToWorldPoint (Input.mousePosition) + offset;
		transform.position = new Vector3 (curPosition.x, curPosition.y, 0);

		if (gameObject.name == "stick" && inBowl ()) 
		{
			// The candy grows with the time the stick is held in the bowl: full size after two seconds.
			float size = Mathf.Min (GameObject.Find ("candy").transform.localScale.x + Time.deltaTime / 2, 1);
			GameObject.Find ("candy").transform.localScale = new Vector3 (size, size, 1);
			if (size == 1) 
			{
				enabled = false;
				GameObject.Find ("Main Camera").GetComponent <s1_Making> ().candyMade ();
			}
		}
	}

	void OnMouseUp()
	{
		if (gameObject.name == "bottle" && inBowl ()) 
		{
			// Disabled, the jar can no longer be dragged.
			enabled = false;
			GameObject.Find ("Main Camera").GetComponent <s1_Making> ().dropItem ();
		}
	}

	bool inBowl()
	{
		return GameObject.Find ("col").GetComponent <BoxCollider> ().bounds.Contains (transform.position);
	}
}
