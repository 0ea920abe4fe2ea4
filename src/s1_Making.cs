using UnityEngine;
using DG.Tweening;

public class s1_Making : MonoBehaviour
{
	//materials
	public Material a1;
	public Material a2;
	public Material a3;
	public Material a4;
	public Material a5;
	public Material a6;

	//shapes
	public GameObject cottonColor1;
	public GameObject cottonColor2;
	public GameObject cottonColor3;
	public GameObject cottonColor4;

	//check panel
	private bool checkPanel = true;

	// Use this for initialization
	void Start () 
	{
		// Width over height is forced to 2/3, so the camera renders a portrait frame whatever the
		// window shape is.
		Camera.main.aspect = 2f / 3f;
		AdsManager.showInterstitial();

		//jar
		GameObject.Find ("bottle").GetComponent <SpriteRenderer > ().sprite = Resources.Load < Sprite > ("s1_Making/bottle_" + GameManager.Instance.jarCount);

		//sugars
		GameObject.Find ("sugar").GetComponent <SpriteRenderer> ().sprite = Resources.Load <Sprite>("s1_Making/sugar/sugar_"+GameManager.Instance.jarCount);
		// All three sprite paths end with jarCount. For example, jarCount 3 loads
		// "s1_Making/bottle_3", "s1_Making/sugar/sugar_3" and "s1_Making/machine
		// layer/machine_item3_1", so a jar number needs a matching asset in each folder.
		GameObject.Find("machine_item").GetComponent <SpriteRenderer>().sprite = Resources.Load <Sprite> ("s1_Making/machine layer/machine_item"+ GameManager.Instance.jarCount+"_1");
		//bg
		if (GameManager.Instance.jarCount == 1) 
		{
			// These checks are independent ifs, not else-ifs, but only one can match, because
			// jarCount is read unchanged each time.
			GameObject.Find ("par").GetComponent <Renderer> ().material = a1;
		}
		if (GameManager.Instance.jarCount == 2) 
		{
			GameObject.Find ("par").GetComponent <Renderer> ().material = a2;
		}
		if (GameManager.Instance.jarCount == 3) 
		{
			GameObject.Find ("par").GetComponent <Renderer> ().material = a3;
		}
		if (GameManager.Instance.jarCount == 4) 
		{
			GameObject.Find ("par").GetComponent <Renderer> ().material = a4;
		}
		if (GameManager.Instance.jarCount == 5) 
		{
			GameObject.Find ("par").GetComponent <Renderer> ().material = a5;
		}
		if (GameManager.Instance.jarCount == 6) 
		{
			GameObject.Find ("par").GetComponent <Renderer> ().material = a6;
		}

		//show machine
		GameObject.Find ("machine").transform.DOScale (new Vector3 (0.4f, 0.4f, 0), 1f).SetEase(Ease.OutElastic).OnComplete(() => 
			{
				// Start opens a chain of tween callbacks: the machine grows to 0.4 with an elastic
				// ease, then jarIn, then dragJar. Each later step likewise starts from the
				// previous tween's OnComplete, so the order comes from the callbacks and not from
				// Update.
				this.jarIn();
			});
	}

	//jar in
	void jarIn()
	{
		// The bottle makes one arc of height 2 to local (-1.86, -2.99) over 0.5 s, and only then
		// becomes draggable.
		GameObject.Find ("bottle").transform.DOLocalJump (new Vector3 (-1.86f, -2.99f, 0f), 2f, 1, 0.5f, false).SetEase (Ease.Linear).OnComplete (() => 
			{
				this.dragJar ();
			});
	}
	//drag jar
	void dragJar()
	{
		// The scale is reset to 1 before the endless yoyo, so the pulse always swings between 1
		// and 0.9. A loop count of -1 keeps it running until something kills the tween.
		GameObject.Find ("bottle").AddComponent<s1_drag> ();
		GameObject.Find ("bottle").transform.localScale = new Vector3 (1, 1, 1);
		GameObject.Find ("bottle").transform.DOScale (new Vector3 (0.9f, 0.9f, 0), 1f).SetEase(Ease.OutElastic).SetLoops(-1, LoopType.Yoyo);
	}

	/// <summary>
	/// Nothing in this class calls this public method, yet it continues the chain. LocalAxisAdd
	/// adds -106.3 degrees on z to the bottle's current angle, tilting it.
	/// </summary>
	public void dropItem()
	{
		GameObject.Find ("bottle").transform.DORotate (new Vector3 (0f, 0f, -106.3f), 1f, RotateMode.LocalAxisAdd).SetEase (Ease.InOutElastic).OnComplete (() => 
			{
				this.playPar ();
			});
	}
	void playPar()
	{
		GameObject.Find ("par").GetComponent <ParticleSystem> ().Play ();
		// The particles on "par" run from Play until stopPar. stopPar is reached only after
		// machine_item waits 0.5 s and then scales to 1 over 1 s, so the particles run for about
		// 1.5 s.
		GameObject.Find ("machine_item").transform.DOScale (new Vector3 (1f, 1f, 0), 1f).SetDelay (0.5f).SetEase (Ease.Linear).OnComplete (() => 
			{
				this.stopPar ();
			});
	}
	void stopPar()
	{
		GameObject.Find ("charge1").GetComponent <ParticleSystem> ().Play ();
		GameObject.Find ("charge1").GetComponent <AudioSource> ().Play ();
		GameObject.Find ("par").GetComponent <ParticleSystem> ().Stop ();
		// This rotation is to an absolute 0 rather than an added amount, so it cancels the earlier
		// -106.3 degree tilt whatever angle the bottle ends at.
		GameObject.Find ("bottle").transform.DORotate (new Vector3 (0f, 0f, 0f), 1f).SetEase (Ease.InOutElastic).OnComplete (() => 
			{
				this.jarOut ();
			});
	}
	void jarOut()
	{
		// The bottle jumps out to local x = -5 in 0.7 s, and after that the pointer and the "off"
		// button appear.
		GameObject.Find ("bottle").transform.DOLocalJump (new Vector3 (-5f, -3.12f, 0f), 2f, 1, 0.7f, false).SetEase (Ease.Linear).OnComplete (() => 
			{
				this.showArrw ();
			});
	}

	void showArrw()
	{
		GameObject.Find ("pointer1").GetComponent <SpriteRenderer> ().color = new Color (1, 1, 1, 1f);
		GameObject.Find ("off").GetComponent <tk2dButton> ().enabled = true;
	}

	/// <summary>
	/// The object name is built from jarCount. jarCount 2, for example, gives "machine_ani2", the
	/// same object the if chain below enables.
	/// </summary>
	void tapBtn()
	{
		GameObject.Find ("sound1").GetComponent <AudioSource> ().Play ();
		GameObject.Find ("machine_ani"+GameManager.Instance.jarCount).GetComponent <SpriteRenderer> ().color = new Color (1, 1, 1, 1);

		GameObject.Find ("pointer1").GetComponent <SpriteRenderer> ().color = new Color (1, 1, 1, 0f);
		GameObject.Find ("off").GetComponent <tk2dButton> ().enabled = false;
		GameObject.Find ("off").GetComponent <SpriteRenderer> ().sprite = Resources.Load <Sprite> ("s1_Making/machine/on");
		GameObject.Find ("top").GetComponent <Animator> ().enabled = true;
		if (GameManager.Instance.jarCount == 1) 
		{
			GameObject.Find ("machine_ani1").GetComponent <Animator> ().enabled = true;
		}
		if (GameManager.Instance.jarCount == 2) 
		{
			GameObject.Find ("machine_ani2").GetComponent <Animator> ().enabled = true;
		}
		if (GameManager.Instance.jarCount == 3) 
		{
			GameObject.Find ("machine_ani3").GetComponent <Animator> ().enabled = true;
		}
		if (GameManager.Instance.jarCount == 4) 
		{
			GameObject.Find ("machine_ani4").GetComponent <Animator> ().enabled = true;
		}
		if (GameManager.Instance.jarCount == 5) 
		{
			GameObject.Find ("machine_ani5").GetComponent <Animator> ().enabled = true;
		}
		if (GameManager.Instance.jarCount == 6) 
		{
			GameObject.Find ("machine_ani6").GetComponent <Animator> ().enabled = true;
		}
		// machine_item fades to alpha 0 over 1.5 s, and only after that fade does the stick panel
		// slide in.
		GameObject.Find ("machine_item").GetComponent <SpriteRenderer> ().DOColor (new Color (1, 1, 1, 0f), 1.5f).SetEase (Ease.Linear).OnComplete (() => 
			{
				this.showPanel ();
			});
	}

	void showPanel()
	{
		GameObject.Find ("panel").transform.DOLocalMove (new Vector3 (-2.45f, 1.16f, 0f), 1f, false).SetEase (Ease.InOutBack).OnComplete (() => 
			{
				this.showSticks ();
			});
	}

	void showSticks()
	{
		// The delays 0.1, 0.3, 0.5 and 0.7 s make the sticks pop in one after another. stick4 ends
		// last, at 1.4 s, so its callback enables the buttons only once all four sticks are
		// visible.
		GameObject.Find ("stick1").transform.DOScale (new Vector3 (0.15f, 0.15f, 1), 0.7f).SetDelay (0.1f).SetEase (Ease.OutElastic);
		GameObject.Find ("stick2").transform.DOScale (new Vector3 (0.15f, 0.15f, 1), 0.7f).SetDelay (0.3f).SetEase (Ease.OutElastic);
		GameObject.Find ("stick3").transform.DOScale (new Vector3 (0.15f, 0.15f, 1), 0.7f).SetDelay (0.5f).SetEase (Ease.OutElastic);
		GameObject.Find ("stick4").transform.DOScale (new Vector3 (0.15f, 0.15f, 1), 0.7f).SetDelay (0.7f).SetEase (Ease.OutElastic).OnComplete (() => 
			{
				this.stickBtns ();
			});
	}

	void stickBtns()
	{
		// i runs from 1 to 4, enabling the buttons "stick1" to "stick4".
		for (int i = 1; i < 5; i++) 
		{
			GameObject.Find("stick"+i).GetComponent <tk2dButton>().enabled = true;
		}
	}

	/// <summary>
	/// num is stored as stickCount. stickCount chooses which cotton object showColors activates and
	/// which shape folder moveStick loads from.
	/// </summary>
	void selCandy(int num)
	{
		GameManager.Instance.stickCount = num;
		GameObject.Find ("panel2").transform.DOLocalMove (new Vector3 (1.38f, 0f, 0f), 0.7f, false).SetEase (Ease.InOutBack).OnComplete (() => 
			{
				this.showColors ();
			});
	} 

	void showColors()
	{
		// charge2's particles and sound play, then the colour set for the chosen stickCount is
		// shown.
		GameObject.Find ("charge2").GetComponent <ParticleSystem>().Play();
		GameObject.Find ("charge2").GetComponent <AudioSource>().Play();
		if (GameManager.Instance.stickCount == 1)
		{
			cottonColor1.SetActive (true);
			cottonColor2.SetActive (false);
			cottonColor3.SetActive (false);
			cottonColor4.SetActive (false);
		}
		if (GameManager.Instance.stickCount == 2)
		{
			cottonColor1.SetActive (false);
			cottonColor2.SetActive (true);
			cottonColor3.SetActive (false);
			cottonColor4.SetActive (false);
		}
		if (GameManager.Instance.stickCount == 3)
		{
			cottonColor1.SetActive (false);
			cottonColor2.SetActive (false);
			cottonColor3.SetActive (true);
			cottonColor4.SetActive (false);
		}
		if (GameManager.Instance.stickCount == 4)
		{
			cottonColor1.SetActive (false);
			cottonColor2.SetActive (false);
			cottonColor3.SetActive (false);
			cottonColor4.SetActive (true);
		}

	}

	void selStick(int num)
	{
		// num is stored as candyColor, and moveStick appends it to the candy sprite name. The
		// panel is then moved off to x = -7 at once, without a tween.
		GameManager.Instance.candyColor = num;
		GameObject.Find ("charge1").GetComponent <ParticleSystem>().Play();
		GameObject.Find ("charge1").GetComponent <AudioSource>().Play();
		GameObject.Find ("panel").transform.localPosition = new Vector3 (-7f, 1.16f);
		GameObject.Find ("stick").transform.DOScale (new Vector3 (1, 1, 1), 0.7f).SetEase (Ease.OutElastic).OnComplete (() => 
			{
				this.moveStick ();
			});
	}

	void moveStick()
	{
		if (GameManager.Instance.stickCount == 1) 
		{
			// The path combines both choices. For example, stickCount 2 with candyColor 3 loads
			// "s1_Making/cottons/shape-2/candy2_3".
			GameObject.Find ("candy").GetComponent <SpriteRenderer>().sprite = Resources.Load <Sprite> ("s1_Making/cottons/shape-1/candy1_"+GameManager.Instance.candyColor);
		}
		if (GameManager.Instance.stickCount == 2) 
		{
			GameObject.Find ("candy").GetComponent <SpriteRenderer>().sprite = Resources.Load <Sprite> ("s1_Making/cottons/shape-2/candy2_"+GameManager.Instance.candyColor);
		}
		if (GameManager.Instance.stickCount == 3) 
		{
			GameObject.Find ("candy").GetComponent <SpriteRenderer>().sprite = Resources.Load <Sprite> ("s1_Making/cottons/shape-3/candy3_"+GameManager.Instance.candyColor);
		}
		if (GameManager.Instance.stickCount == 4) 
		{
			GameObject.Find ("candy").GetComponent <SpriteRenderer>().sprite = Resources.Load <Sprite> ("s1_Making/cottons/shape-4/candy4_"+GameManager.Instance.candyColor);
		}
		// The stick must already carry a BoxCollider and an s1_drag component, because
		// GetComponent would return null here and the property access would throw.
		GameObject.Find ("stick").GetComponent <BoxCollider> ().enabled = true;
		GameObject.Find ("stick").GetComponent <s1_drag> ().enabled = true;
	}

	/// <summary>
	/// Nothing in this class calls this public method. Destroying the drag component and both
	/// colliders stops the stick from being moved again.
	/// </summary>
	public void candyMade()
	{
		GameObject.Find ("charge1").GetComponent <ParticleSystem>().Play();
		GameObject.Find ("charge1").GetComponent <AudioSource>().Play();
		Destroy (GameObject.Find ("stick").GetComponent <s1_drag> ());
		Destroy (GameObject.Find ("stick").GetComponent <BoxCollider> ());
		Destroy (GameObject.Find ("col").GetComponent <BoxCollider> ());
		// The "off" button is re-enabled with its TouchUp string switched to "stopMachine", so the
		// same button now leads to the shutdown step.
		GameObject.Find ("off").GetComponent <tk2dButton> ().TouchUp = "stopMachine";
		GameObject.Find ("off").GetComponent <tk2dButton> ().enabled = true;
		GameObject.Find ("pointer1").GetComponent <SpriteRenderer> ().color = new Color (1, 1, 1, 1f);
	}

	void stopMachine()
	{
		GameObject.Find ("sound1").GetComponent <AudioSource> ().Stop ();
		GameObject.Find ("off").GetComponent <tk2dButton> ().enabled = false;
		GameObject.Find ("off").GetComponent <SpriteRenderer> ().sprite = Resources.Load <Sprite> ("s1_Making/machine/off");
		GameObject.Find ("pointer1").GetComponent <SpriteRenderer> ().color = new Color (1, 1, 1, 0f);
		GameObject.Find ("top").GetComponent <Animator> ().enabled = false;
		// The name comes from jarCount, so this disables the same machine animator that tapBtn
		// enabled.
		GameObject.Find ("machine_ani"+GameManager.Instance.jarCount).GetComponent <Animator> ().enabled = false;
		// The machine waits 0.3 s and then slides off to local x = 6.
		GameObject.Find ("machine").transform.DOLocalMove (new Vector3 (6f, -2.15f, 0f), 0.7f, false).SetDelay(0.3f).SetEase (Ease.InOutBack).OnComplete (() => 
			{
				this.readyCandy ();
			});
	}

	void readyCandy()
	{
		// 1080 degrees is three full turns on z in 0.7 s. FastBeyond360 keeps all three turns
		// instead of reducing the target to an equivalent angle. The 1 s jump below runs
		// alongside, so showNext fires before the landing ends.
		GameObject.Find ("stick").transform.DORotate (new Vector3 (1, 1, 1080), 0.7f, RotateMode.FastBeyond360).SetEase (Ease.Linear).OnComplete (()=>
			{
				this.showNext();
			});
		GameObject.Find ("stick").transform.DOLocalJump (new Vector3 (0, -1.68f, 1), 2f, 1, 1, false).SetEase (Ease.OutBounce);
	}

	void showNext()
	{
		GameObject.Find ("next").transform.DOScale (new Vector3 (1, 1, 1), 0.7f).SetEase (Ease.OutElastic).OnComplete (() => 
			{
				this.nextBtn();		
			});
	}

	void nextBtn()
	{
		// Particles, sound and two 0.7 s colour fades to white play together, and then the next
		// button's LeftArrowEffect is switched on.
		GameObject.Find ("finaltask").GetComponent <ParticleSystem> ().Play ();
		GameObject.Find ("finaltask").GetComponent <AudioSource> ().Play ();
		GameObject.Find ("dim").GetComponent <SpriteRenderer> ().DOColor (new Color (1, 1, 1), 0.7f);
		GameObject.Find ("rays").GetComponent <SpriteRenderer> ().DOColor (new Color (1, 1, 1), 0.7f);
		GameObject.Find ("next").GetComponent <LeftArrowEffect> ().enabled = true;
	}

	void next()
	{
		AdsManager.ShowUnityAd();
		// After the ad call, the scene at build index 3 is loaded.
		Application.LoadLevel (3);
	}

	void Update()
	{
		// Portrait orientation is set again on every frame.
		Screen.orientation = ScreenOrientation.Portrait;
	}
}
