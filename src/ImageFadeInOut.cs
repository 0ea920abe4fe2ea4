using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ImageFadeInOut : MonoBehaviour
{
    public tk2dSprite img;

	// Use this for initialization
	void Start ()
    {
        // Starting with false fades the sprite in from transparent when the object appears.
        StartCoroutine(FadeImage(false));
    }

    /// <summary>
    /// Each step adds the frame time to alpha, so a full fade takes about one second whatever the
    /// frame rate.
    /// </summary>
    IEnumerator FadeImage(bool fadeAway)
    {
        // fade from opaque to transparent
        if (fadeAway)
        {
            // loop over 1 second backwards
            for (float i = 1; i >= 0; i -= Time.deltaTime)
            {
                // set color with i as alpha
                img.color = new Color(1, 1, 1, i);
                yield return null;
            }
        }
        // fade from transparent to opaque
        else
        {
            // loop over 1 second
            for (float i = 0; i <= 1; i += Time.deltaTime)
            {
                // set color with i as alpha
                img.color = new Color(1, 1, 1, i);
                yield return null;
            }
            img.color = new Color(1, 1, 1, 1);
        }
    }
}
