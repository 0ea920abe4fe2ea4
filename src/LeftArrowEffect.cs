using UnityEngine;

public class LeftArrowEffect : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        // Moves 0.2 units right in half a second and ping-pongs back forever, giving a nudging
        // arrow.
        iTween.MoveTo(gameObject, iTween.Hash(
        "position", new Vector3(gameObject.transform.position.x + 0.2f, gameObject.transform.position.y, 0),
        "easeType", iTween.EaseType.easeOutSine,
        "time", 0.5f,
        "loopType", iTween.LoopType.pingPong));
    }

    // Update is called once per frame
    void Update()
    {

    }
}
