using UnityEngine;
using DG.Tweening;

public class s2_Decor : MonoBehaviour
{
	void Start()
	{
		#if UNITY_ANDROID
		Camera.main.aspect = 2f/3f;
		#endif
		#if UNITY_IOS
		Camera.main.aspect = 2f/3f;
		#endif
		check1=false;
		check2=false;
		check3=false;
		check4=false;
		checkAll=false;

		if(GameManager.Instance.stickCount==1)
		{
			GameObject.Find("candy").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("s1_Making/cottons/shape-1/candy1_"+GameManager.Instance.candyColor);
		}
		if(GameManager.Instance.stickCount==2)
		{
			GameObject.Find("candy").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("s1_Making/cottons/shape-2/candy2_"+GameManager.Instance.candyColor);
		}
		if(GameManager.Instance.stickCount==3)
		{
			GameObject.Find("candy").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("s1_Making/cottons/shape-3/candy3_"+GameManager.Instance.candyColor);
		}
		if(GameManager.Instance.stickCount==4)
		{
			GameObject.Find("candy").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("s1_Making/cottons/shape-4/candy4_"+GameManager.Instance.candyColor);
		}
			
		GameObject.Find("panel").transform.DOLocalMove(new Vector3(-2.42f,0.5f,0),1).SetEase(Ease.InOutBack).OnComplete(() => {
			showItems();
		});
	}

	void showItems()
	{
		GameObject.Find("stick1").transform.DOScale(new Vector3(1,1,1),0.7f).SetDelay(0.1f).SetEase(Ease.OutElastic);

		GameObject.Find("stick2").transform.DOScale(new Vector3(1,1,1),0.7f).SetDelay(0.3f).SetEase(Ease.OutElastic);

		GameObject.Find("stick3").transform.DOScale(new Vector3(1,1,1),0.7f).SetDelay(0.5f).SetEase(Ease.OutElastic);

		GameObject.Find("stick4").transform.DOScale(new Vector3(0.4f,0.4f,1),0.7f).SetDelay(0.7f).SetEase(Ease.OutElastic).OnComplete(() => {
			showPanel2();
		});
	}

	void showPanel2()
	{
		GameObject.Find("panel2").transform.DOLocalMove(new Vector3(2.37f,-0.38f,0),1).SetEase(Ease.InOutBack).OnComplete(() => {
			panelBtns();
		});
	}

	void panelBtns()
	{
		for (int i = 1; i <5; i++) {
			GameObject.Find("stick"+i).GetComponent<tk2dButton> ().enabled = true;	
		}
	}
	public GameObject cottonColor1;
	public GameObject cottonColor2;
	public GameObject cottonColor3;
	public GameObject cottonColor4;

	void tapOptions(int num)
	{
		if(num==1)
		{
			cottonColor1.SetActive(true);
			cottonColor2.SetActive(false);
			cottonColor3.SetActive(false);
			cottonColor4.SetActive(false);
		}
		if(num==2)
		{
			cottonColor1.SetActive(false);
			cottonColor2.SetActive(true);
			cottonColor3.SetActive(false);
			cottonColor4.SetActive(false);
		}
		if(num==3)
		{
			cottonColor1.SetActive(false);
			cottonColor2.SetActive(false);
			cottonColor3.SetActive(true);
			cottonColor4.SetActive(false);
		}
		if(num==4)
		{
			cottonColor1.SetActive(false);
			cottonColor2.SetActive(false);
			cottonColor3.SetActive(false);
			cottonColor4.SetActive(true);
		}
	}

	int candy1Count,candy2Count,candy3Count,candy4Count,candy5Count,candy6Count;
	bool check1,check2,check3,check4,checkAll;

	void selCandy(int num)
	{
		GameObject.Find ("charge1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("charge1").GetComponent<AudioSource> ().Play ();

		GameObject.Find("candy"+num).transform.DOScale(new Vector3(0.8f,0.8f,1),0.7f).SetEase(Ease.OutElastic);
		GameObject.Find("candy"+num).GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("s2_Decor/candy/candy"+num);
		check1=true;
	}
	void selStick(int num)
	{
		GameObject.Find ("spiral").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("spiral").GetComponent<AudioSource> ().Play ();

		GameObject.Find("stick").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("s2_Decor/cotonstick/stick"+num);
		check2=true;
	}
	void selFruit(int num)
	{
		GameObject.Find ("charge1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("charge1").GetComponent<AudioSource> ().Play ();

		GameObject.Find("fruit"+num).transform.DOScale(new Vector3(0.4f,0.4f,1),0.7f).SetEase(Ease.OutElastic);
		GameObject.Find("fruit"+num).GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("s2_Decor/fruit/fruit"+num);
		check3=true;
	}

	void selRibbon(int num)
	{
		GameObject.Find ("spiral").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("spiral").GetComponent<AudioSource> ().Play ();

		GameObject.Find("ribbon").transform.DOScale(new Vector3(1,1,1),0.7f).SetEase(Ease.OutElastic);
		GameObject.Find("ribbon").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("s2_Decor/ribon/ribon"+num);
		check4=true;
	}
	
	void finalBtns()
	{
		GameObject.Find("home").GetComponent<Animator>().enabled=true;
		GameObject.Find("replay").GetComponent<Animator>().enabled=true;
		GameObject.Find("rate").GetComponent<Animator>().enabled=true;
	}

	void home()
	{
		GameManager.Instance.checkSplash=true;
		GameManager.Instance.jarCount = 0;
		GameManager.Instance.stickCount = 0;
		GameManager.Instance.candyColor = 0;
		GameManager.Instance.checkSplash = false;
		AdsManager.showInterstitial();
		Application.LoadLevel (0);
	}

	void replay()
	{
		GameManager.Instance.checkSplash=true;
		GameManager.Instance.jarCount = 0;
		GameManager.Instance.stickCount = 0;
		GameManager.Instance.candyColor = 0;
		GameManager.Instance.checkSplash=false;
		AdsManager.showInterstitial();
		Application.LoadLevel (1);
	}
	
	void rate() {
		AdsManager.RateUs();
	}

	void Update()
	{
		Screen.orientation = ScreenOrientation.Portrait;
		if (check1 == true && check2 == true && check3 == true && check4 == true)
		if (checkAll == false)
		{
			AdsManager.ShowChartboost();
			GameObject.Find ("finaltask").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("finaltask").GetComponent<AudioSource> ().Play ();

			GameObject.Find ("home").transform.DOScale (new Vector3 (1, 1, 1), 0.7f).SetDelay (0.1f).SetEase (Ease.OutElastic);

			GameObject.Find ("replay").transform.DOScale (new Vector3 (1, 1, 1), 0.7f).SetDelay (0.3f).SetEase (Ease.OutElastic);

			GameObject.Find ("rate").transform.DOScale (new Vector3 (1, 1, 1), 0.7f).SetDelay (0.5f).SetEase (Ease.OutElastic).OnComplete (() => {
				finalBtns ();
			});
			checkAll = true;	
		}
	}
}
