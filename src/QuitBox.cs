/*
 * Drives a quit confirmation panel. Escape slides it to the origin and disables the play and rate
 * buttons. BtnNo slides it back out to x = -15 and re-enables them, and BtnYes quits. BtnYes and
 * BtnNo are private, so they can only be reached through name-based messages.
 */
using UnityEngine;

public class QuitBox : MonoBehaviour
{


    // Use this for initialization
    void Start()
    {

    }

    void BtnYes()
    {
        Application.Quit();
        print("Y");
    }
    void BtnNo()
    {
        iTween.MoveTo(gameObject, iTween.Hash(
                "x", -15f,
                "y", 0f,
                "time", 1f,
                "easetype", iTween.EaseType.easeOutElastic,
                "oncomplete", "anims",
                "oncompletetarget", gameObject));
        print("N");

        GameObject.Find("play").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("rate").GetComponent<tk2dButton>().enabled = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            iTween.MoveTo(gameObject, iTween.Hash(
                "x", 0f,
                "y", 0f,
                "time", 1f,
                "easetype", iTween.EaseType.easeOutElastic,
                "oncomplete", "anims",
                "oncompletetarget", gameObject));

            // Disabling the buttons stops them from taking clicks while the panel is shown.
            // Pressing Escape again repeats both the slide and the disabling.
            GameObject.Find("play").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("rate").GetComponent<tk2dButton>().enabled = false;
        }
    }
}
