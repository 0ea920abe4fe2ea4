/*
 * Pages a strip named Obj sideways in 10-unit steps using BtnLeft and BtnRight. A press updates
 * the counters and starts the slide, then rightBtn or leftBtn runs by name when the slide ends.
 * Disabled buttons are dimmed to half alpha. selJar records a jar choice and loads the next scene.
 */
using UnityEngine;


public class Sel : MonoBehaviour
{

    /// <summary>
    /// The number of pages moved right from the first page. The right-hand limit is 3, where
    /// BtnRight is disabled.
    /// </summary>
    public int counter_a;
    /// <summary>
    /// Always the negative of counter_a, because every press changes both by one in opposite
    /// directions. Multiplied by 10 it gives the strip's local x, so -2 gives -20.
    /// </summary>
    public int counter_b;

    // Use this for initialization
    void Start()
    {
        counter_a = 0;
        counter_b = 0;

        // The strip starts on the first page, so going left is disabled from the start.
        GameObject.Find("BtnLeft").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("BtnLeft").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0.5f);
    }



    void btnRight()
    {
        counter_a++;
        counter_b--;

        // A value above 2 means this third press reaches the last page at x = -30. BtnRight is
        // therefore disabled before the slide starts, which blocks further presses during and
        // after the slide.
        if (counter_a > 2)
        {
            GameObject.Find("BtnRight").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("BtnRight").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0.5f);

            GameObject.Find("BtnLeft").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("BtnLeft").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1f);

            // Both branches slide the strip to its next page, 10 units left; only the button states
            // before the move differ.
            iTween.MoveTo(GameObject.Find("Obj"), iTween.Hash(
            "x", counter_b * 10f,
            "y", 0f,
            "islocal", true,
            "time", 0.5f,
            "easetype", iTween.EaseType.easeOutElastic,
            "oncomplete", "rightBtn",
            "oncompletetarget", gameObject));
        }
        else
        {
            iTween.MoveTo(GameObject.Find("Obj"), iTween.Hash(
            "x", counter_b * 10f,
            "y", 0f,
            "islocal", true,
            "time", 0.5f,
            "easetype", iTween.EaseType.easeOutElastic,
            "oncomplete", "rightBtn",
            "oncompletetarget", gameObject));


        }
    }

    /// <summary>
    /// Runs when a right slide ends. The strip is now past the first page, so BtnLeft is enabled.
    /// At counter_a 3 the last-page state set by btnRight is applied again.
    /// </summary>
    void rightBtn()
    {
        if (counter_a == 3)
        {
            GameObject.Find("BtnRight").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("BtnRight").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0.5f);

            GameObject.Find("BtnLeft").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("BtnLeft").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1f);
        }
        else
        {
            GameObject.Find("BtnLeft").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("BtnLeft").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1f);
        }
    }

    void btnLeft()
    {
        counter_a--;
        counter_b++;
        print(counter_b);

        // A counter_b above -1, which means 0, marks a return to the first page, so BtnLeft is
        // disabled before the slide.
        if (counter_b > -1)
        {
            GameObject.Find("BtnRight").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("BtnRight").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);

            GameObject.Find("BtnLeft").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("BtnLeft").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0.5f);

            // Slides the strip back a page, 10 units right, and calls leftBtn when the tween finishes.
            iTween.MoveTo(GameObject.Find("Obj"), iTween.Hash(
                        "x", counter_b * 10f,
                        "y", 0f,
                        "islocal", true,
                        "time", 0.5f,
                        "easetype", iTween.EaseType.easeOutElastic,
                        "oncomplete", "leftBtn",
                        "oncompletetarget", gameObject));
        }
        else
        {
            iTween.MoveTo(GameObject.Find("Obj"), iTween.Hash(
            "x", counter_b * 10f,
            "y", 0f,
            "islocal", true,
            "time", 0.5f,
            "easetype", iTween.EaseType.easeOutElastic,
            "oncomplete", "leftBtn",
            "oncompletetarget", gameObject));

        }
    }

    /// <summary>
    /// Runs when a left slide ends. The strip is now before the last page, so BtnRight is enabled,
    /// and at counter_b 0 BtnLeft is disabled again.
    /// </summary>
    void leftBtn()
    {
        if (counter_b == 0)
        {
            GameObject.Find("BtnRight").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("BtnRight").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);

            GameObject.Find("BtnLeft").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("BtnLeft").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0.5f);

        }
        else
        {
            GameObject.Find("BtnRight").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("BtnRight").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        }
    }
    /// <summary>
    /// Called by name from a jar's button with the jar's number (1 to 6); opens the making level.
    /// </summary>
    void selJar(int num)
    {
        // GameManager outlives the scene load, so the jar number stored here can still be read
        // once scene index 2 replaces this scene.
        GameManager.Instance.jarCount = num;
        Application.LoadLevel(2);
    }

    // Update is called once per frame
    void Update()
    {

    }

}
