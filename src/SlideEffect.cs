/*
 * Waits half a second, rotates the object about the given axis with iTween, then removes this
 * component and leaves the GameObject in place. A static flag reports whether a slide is running.
 * The coroutine uses its own arguments, not the fields set by the constructor.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SlideEffect : MonoBehaviour
{
    /// <summary>
    /// This flag is shared by every instance. slideEffect sets it to false when it begins, and
    /// rotateDone sets it back to true.
    /// </summary>
    public static bool isSlideEffectDone = true;
    float angle, time, speed;
    string axis;

    public SlideEffect(float angle, float time, float speed, string axis)
    {
        this.angle = angle;
        this.time = time;
        this.axis = axis;
        this.speed = speed;
    }

    void Start()
    {
    }

    IEnumerator slideEffect(float angle, float time, float speed, string axis)
    {
        isSlideEffectDone = false;
        yield return new WaitForSeconds(0.5f);
        iTween.RotateTo(this.gameObject, iTween.Hash(axis, angle, "time", time, "speed", speed, "onComplete", "rotateDone", "onCompleteTarget", gameObject));
        // Waits for the tween's duration so the component is removed only once the rotation has
        // had time to finish.
        yield return new WaitForSeconds(time);
        Destroy(this.gameObject.GetComponent<SlideEffect>());
    }

    public static void rotateDone()
    {
        isSlideEffectDone = true;
    }

    ~SlideEffect()
    {
        angle = 0;
        speed = 0;
        time = 0;
        axis = null;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
