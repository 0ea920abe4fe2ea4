/*
 * Wrapper methods that find a GameObject by name, then either start an iTween move, rotation or
 * scale on it or set its transform, tk2dSprite frame, colour or sorting order at once. The tween
 * methods take a duration or a speed, plus a delay, an easing type and a callback name that is
 * sent to Obj when the tween ends. The Loop variants also take a loop type. GameObject.Find only
 * finds active objects, and the setters throw if the name matches none.
 */
using UnityEngine;

public class iTweens : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }
    /// <summary>
    /// Takes a duration instead of a speed. Unlike RotationsSpeed and RotationsLoop, it does not
    /// set islocal.
    /// </summary>
    public void Rotations(string name, float RotationZ, float time, float delay, iTween.EaseType EasingEffect, string CompleteFunc, GameObject Obj)
    {
        iTween.RotateTo(GameObject.Find(name), iTween.Hash(
                "z", RotationZ,
                "time", time,
                "delay", delay,
                "easetype", EasingEffect,
                "oncomplete", CompleteFunc,
                "oncompletetarget", Obj
                ));
    }

    /// <summary>
    /// A speed fixes the turning rate rather than the duration, so a larger angle takes longer.
    /// islocal makes RotationZ an angle relative to the parent.
    /// </summary>
    public void RotationsSpeed(string name, float RotationZ, float speed, float delay, iTween.EaseType EasingEffect, string CompleteFunc, GameObject Obj)
    {
        iTween.RotateTo(GameObject.Find(name), iTween.Hash(
                "z", RotationZ,
                "speed", speed,
                "islocal", true,
                "delay", delay,
                "easetype", EasingEffect,
                "oncomplete", CompleteFunc,
                "oncompletetarget", Obj
                ));
    }

    /// <summary>
    /// A loop type of loop or pingPong repeats the rotation without end.
    /// </summary>
    public void RotationsLoop(string name, float RotationZ, float speed, float delay, iTween.EaseType EasingEffect, iTween.LoopType loopEffect, string CompleteFunc, GameObject Obj)
    {
        iTween.RotateTo(GameObject.Find(name), iTween.Hash(
                "z", RotationZ,
                "speed", speed,
                "islocal", true,
                "delay", delay,
                "easetype", EasingEffect,
                "looptype", loopEffect,
                "oncomplete", CompleteFunc,
                "oncompletetarget", Obj
                ));
    }

    /// <summary>
    /// Sets the rotation relative to the parent at once, with no tween. EulerAngleRotation sets the
    /// world rotation instead.
    /// </summary>
    public void LocalRotation(string Name, float XRot, float YRot, float ZRot)
    {
        GameObject.Find(Name).transform.localRotation = Quaternion.Euler(XRot, YRot, ZRot);
    }

    public void EulerAngleRotation(string Name, float XRot, float YRot, float ZRot)
    {
        GameObject.Find(Name).transform.eulerAngles = new Vector3(XRot, YRot, ZRot);
    }

    /// <summary>
    /// Unlike MovesSpeed and MovesLoop, this sets islocal, so PosX and PosY are positions relative
    /// to the parent.
    /// </summary>
    public void Moves(string name, float PosX, float PosY, float time, float delay, iTween.EaseType EasingEffect, string CompleteFunc, GameObject Obj)
    {
        iTween.MoveTo(GameObject.Find(name), iTween.Hash(
                "x", PosX,
                "y", PosY,
                "time", time,
                "islocal", true,
                "delay", delay,
                "easetype", EasingEffect,
                "oncomplete", CompleteFunc,
                "oncompletetarget", Obj
                ));
    }

    /// <summary>
    /// The speed is in units per second, so the duration grows with the distance travelled.
    /// </summary>
    public void MovesSpeed(string name, float PosX, float PosY, float speed, float delay, iTween.EaseType EasingEffect, string CompleteFunc, GameObject Obj)
    {
        iTween.MoveTo(GameObject.Find(name), iTween.Hash(
                "x", PosX,
                "y", PosY,
                "speed", speed,
                "delay", delay,
                "easetype", EasingEffect,
                "oncomplete", CompleteFunc,
                "oncompletetarget", Obj
                ));
    }

    public void MovesLoop(string name, float PosX, float PosY, float time, float delay, iTween.EaseType EasingEffect, iTween.LoopType loopEffect, string CompleteFunc, GameObject Obj)
    {
        iTween.MoveTo(GameObject.Find(name), iTween.Hash(
                "x", PosX,
                "y", PosY,
                "time", time,
                "delay", delay,
                "easetype", EasingEffect,
                "looptype", loopEffect,
                "oncomplete", CompleteFunc,
                "oncompletetarget", Obj
                ));
    }

    /// <summary>
    /// The two-argument Vector3 sets z to 0, so the object is also placed at local z = 0.
    /// </summary>
    public void LocalPosition(string Name, float XPos, float YPos)
    {
        GameObject.Find(Name).transform.localPosition = new Vector3(XPos, YPos);
    }

    /// <summary>
    /// PosX and PosY here are target scale factors for x and y, and the z scale is left unchanged.
    /// </summary>
    public void Scales(string name, float PosX, float PosY, float time, float delay, iTween.EaseType EasingEffect, string CompleteFunc, GameObject Obj)
    {
        iTween.ScaleTo(GameObject.Find(name), iTween.Hash(
                "x", PosX,
                "y", PosY,
                "time", time,
                "delay", delay,
                "easetype", EasingEffect,
                "oncomplete", CompleteFunc,
                "oncompletetarget", Obj
                ));
    }

    /// <summary>
    /// A speed rather than a duration, so a bigger change in scale takes longer.
    /// </summary>
    public void ScalesSpeed(string name, float PosX, float PosY, float speed, float delay, iTween.EaseType EasingEffect, string CompleteFunc, GameObject Obj)
    {
        iTween.ScaleTo(GameObject.Find(name), iTween.Hash(
                "x", PosX,
                "y", PosY,
                "speed", speed,
                "delay", delay,
                "easetype", EasingEffect,
                "oncomplete", CompleteFunc,
                "oncompletetarget", Obj
                ));
    }

    public void ScalesLoop(string name, float PosX, float PosY, float time, float delay, iTween.EaseType EasingEffect, iTween.LoopType loopEffect, string CompleteFunc, GameObject Obj)
    {
        iTween.ScaleTo(GameObject.Find(name), iTween.Hash(
                "x", PosX,
                "y", PosY,
                "time", time,
                "delay", delay,
                "easetype", EasingEffect,
                "looptype", loopEffect,
                "oncomplete", CompleteFunc,
                "oncompletetarget", Obj
                ));
    }

    public void LocalScale(string Name, float XScale, float YScale)
    {
        GameObject.Find(Name).transform.localScale = new Vector3(XScale, YScale);
    }

    /// <summary>
    /// Looks the sprite id up by name in the sprite's own collection, so ChangeName must name a
    /// sprite in that same collection.
    /// </summary>
    public void ChangeSprite(string Name, string ChangeName)
    {
        GameObject.Find(Name).GetComponent<tk2dSprite>().SetSprite(GameObject.Find(Name).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName(ChangeName));
    }

    /// <summary>
    /// RGB stays white, so only the alpha changes. Oppacity is on the 0 to 1 scale, unlike in
    /// ClrIngredients.
    /// </summary>
    public void Clr(string Name, float Oppacity)
    {
        GameObject.Find(Name).GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, Oppacity);
    }

    /// <summary>
    /// All four inputs are on a 0 to 255 scale and are divided down to Unity's 0 to 1 range. For
    /// example, (255, 128, 0, 255) gives (1, about 0.502, 0, 1).
    /// </summary>
    public void ClrIngredients(string Name, float Clr1, float Clr2, float Clr3, float Oppacity)
    {
        GameObject.Find(Name).GetComponent<tk2dSprite>().color = new Color(
            Clr1 / 255.0f,
            Clr2 / 255.0f,
            Clr3 / 255.0f,
            Oppacity / 255.0f);
    }

    /// <summary>
    /// Within the same sorting layer, higher values draw on top of lower ones.
    /// </summary>
    public void SortingOrders(string Name, int OrderLayer)
    {
        GameObject.Find(Name).GetComponent<tk2dSprite>().SortingOrder = OrderLayer;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
