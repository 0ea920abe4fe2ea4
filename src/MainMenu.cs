/*
 * Runs the main menu intro as a chain of iTween callbacks, where each tween's oncomplete names the
 * next step: the optional camera pan, then the title slide, then the buttons, then btnEffects.
 * btnEffects sets checkCircle, and that flag is what lets Update start spinning the circle. play
 * loads scene 1 and rate calls AdsManager.RateUs.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {
    private bool checkCircle;
    public float speed = 0.5f; //ระบุความเร็วในการหมุน
    void Start() {
        // Forces a 640:960 portrait ratio, about 0.667, so the scene frames the same on any
        // window.
        Camera.main.aspect = 640f / 960f;
        Screen.fullScreen = false;

        // The check stops the background music from restarting each time this menu scene loads.
        if (GameObject.Find("BgSound").GetComponent<AudioSource>().isPlaying == false) {
            GameObject.Find("BgSound").GetComponent<AudioSource>().Play();
        }

        if (GameManager.Instance.checkSplash) {
            // The pan runs only when checkSplash is set. Otherwise the camera is placed at the
            // origin at once and the title slides in directly.
            iTween.MoveTo(GameObject.Find("Main Camera"), iTween.Hash("x", 0f, "y", 0f, "delay", 2f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "shwOther", "oncompletetarget", this.gameObject));
        } else {
            GameObject.Find("Main Camera").transform.localPosition = new Vector3(0, 0, -10);
            iTween.MoveTo(GameObject.Find("title"), iTween.Hash("x", 0f, "y", 2.95f, "time", 1f, "easetype", iTween.EaseType.easeInOutBack, "oncomplete", "showBtns", "oncompletetarget", this.gameObject));
        }
    }

    void shwOther() {
        iTween.MoveTo(GameObject.Find("title"), iTween.Hash("x", 0f, "y", 2.95f, "time", 1f, "easetype", iTween.EaseType.easeInOutBack, "oncomplete", "showBtns", "oncompletetarget", this.gameObject));
    }

    void showBtns() {
        iTween.ScaleTo(GameObject.Find("title"), iTween.Hash("x", 1.1f, "y", 1.1f, "delay", 0.1f, "time", 1f, "easetype", iTween.EaseType.easeOutSine, "looptype", iTween.LoopType.pingPong));
        iTween.MoveTo(GameObject.Find("playBtn"), iTween.Hash("x", 0.09f, "y", 1.74f, "delay", 0.1f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
        // Only this later tween (0.3 s delay) carries the callback, so btnEffects runs after both
        // buttons have arrived.
        iTween.MoveTo(GameObject.Find("rate"), iTween.Hash("x", 2.07f, "y", -1.31f, "delay", 0.3f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "btnEffects", "oncompletetarget", this.gameObject));
    }

    void btnEffects() {
        GameObject.Find("play").GetComponent<Animator>().enabled = true;
        GameObject.Find("rate").GetComponent<Animator>().enabled = true;
        checkCircle = true;
    }

    void play() {
        Application.LoadLevel(1);
    }

    void rate() {
        AdsManager.RateUs();
    }

    void Update() {
        Screen.orientation = ScreenOrientation.Portrait;
        if (checkCircle)
        {
            print("a");
            // Turns the circle at -40 × speed degrees per second about z; with speed 0.5 that is
            // 20 degrees per second.
            GameObject.Find("cir").transform.Rotate(0, 0, -40 * Time.deltaTime * speed);
        }
    }
}
