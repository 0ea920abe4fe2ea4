using UnityEngine;

public class Rotation : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        gameObject.transform.Rotate(new Vector3(0, 0, 5));

        // Turns toward -15000 degrees at 50 degrees per second, which keeps it spinning for about
        // five minutes.
        iTween.RotateTo(gameObject, iTween.Hash(
                  "z", -15000f,
                  "speed", 50f,
                  "easeType", iTween.EaseType.linear
                  ));
    }

    // Update is called once per frame
    void Update()
    {

    }
}
