/*
 * Each frame, moves the eye's lens toward the mouse, keeping it within 0.1 units of the local
 * position recorded at Start.
 */
using UnityEngine;

public class Eye : MonoBehaviour
{

    public Vector3 lensOriginalPlace;

    // Use this for initialization
    void Start()
    {
        lensOriginalPlace = transform.localPosition;
    }

    // Update is called once per frame
    void Update()
    {
        Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        mousePos.z = 0;
        Vector3 newMovePlace = mousePos - gameObject.transform.position;
        // For example, a pointer 2 units to the right becomes an offset of 0.1 to the right.
        newMovePlace = Vector3.ClampMagnitude(newMovePlace, 0.1f);

        gameObject.transform.localPosition = lensOriginalPlace + newMovePlace;
    }
}
