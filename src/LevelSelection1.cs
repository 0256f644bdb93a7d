/*
 * Drives the first animal's level picker. On start it swaps the large ad banners for small ones,
 * restores normal time scale and clears StagLevel. Each frame it hides the lock overlay for level
 * n+1 when the saved key "lv" plus n holds 1, so unlocks are always read straight from
 * PlayerPrefs. A level button stores its number in StagLevel, shows the loading panel and starts
 * gameplay. That coroutine shows an interstitial and the large banners, then loads the shared
 * gameplay scene five seconds later.
 */
using UnityEngine;
using System.Collections;

public class LevelSelection1 : MonoBehaviour {

	public GameObject loading;

	public static int StagLevel;

	public GameObject l2;
	public GameObject l3;
	public GameObject l4;
	public GameObject l5;
	public GameObject l6;
	public GameObject l7;
	public GameObject l8;
	public GameObject l9;
	public GameObject l10;
	public AudioClip click;
	
	private static LevelSelection1 instance;
	GameObject ausioSource;
	public static LevelSelection1 Instance
	{
		get
		{
			return instance;
		}
	}
	void Start () 
	{
		instance = this;

		AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft ();
		
		AdsManager.Instance.HideAdmobLargeBannerAtBottomRight ();
		

		AdsManager.Instance.ShowAdmobLergeBannerAtBottomRight_As_Small();
		
		AdsManager.Instance.ShowAdmobSmallBannerTopLeft();


		// WaitForSeconds in gameplay runs on scaled time. With a scale of 0, the five-second wait
		// would never end and the scene would not load.
		Time.timeScale=1;

		// The value is cleared to 0 here. Only the level buttons set it, to 1 through 10, before
		// the scene changes.
		StagLevel = 0;
	}

	
	// Update is called once per frame
	void Update () {

		ausioSource = GameObject.Find ("Click");
		if(Input.GetKey(KeyCode.Escape)){

		}
		
		// Overlays are only ever hidden here, never shown again. Example: with lv3 saved as 1, l4
		// is hidden on every frame.
		if (PlayerPrefs.GetInt ("lv1") == 1) {
			
			l2.SetActive (false);		
		}
		
		if (PlayerPrefs.GetInt ("lv2") == 1) {
			
			l3.SetActive (false);		
		}
		
		if (PlayerPrefs.GetInt ("lv3") == 1) {
			
			l4.SetActive (false);		
		}
		
		if (PlayerPrefs.GetInt ("lv4") == 1) {
			
			l5.SetActive (false);		
		}
		
		if (PlayerPrefs.GetInt ("lv5") == 1) {
			
			l6.SetActive (false);		
		}
		
		if (PlayerPrefs.GetInt ("lv6") == 1) {
			
			l7.SetActive (false);		
		}
		
		if (PlayerPrefs.GetInt ("lv7") == 1) {
			
			l8.SetActive (false);		
		}
		
		if (PlayerPrefs.GetInt ("lv8") == 1) {
			
			l9.SetActive (false);		
		}
		
		if (PlayerPrefs.GetInt ("lv9") == 1) {
			
			l10.SetActive (false);		
		}
		
	}



	public void lv1(){
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		StagLevel = 1;
		loading.SetActive (true);
		// The coroutine is started by name, so this string must match the gameplay method's name
		// exactly.
		StartCoroutine("gameplay");
	}
	public void lv2(){
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		loading.SetActive (true);		
	
		StagLevel = 2;
		StartCoroutine("gameplay");
	}
	public void lv3(){
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		loading.SetActive (true);		
		
		StagLevel = 3;
		StartCoroutine("gameplay");
	}
	public void lv4(){
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		loading.SetActive (true);		
		
		StagLevel = 4;
		StartCoroutine("gameplay");
	}
	public void lv5(){
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		loading.SetActive (true);		
		
		StagLevel = 5;
		StartCoroutine("gameplay");
	}
	
	public void lv6(){
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		loading.SetActive (true);		
		
		StagLevel = 6;
		StartCoroutine("gameplay");
	}
	public void lv7(){
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		loading.SetActive (true);		
		
		StagLevel = 7;
		StartCoroutine("gameplay");
	}
	public void lv8(){
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		loading.SetActive (true);		
		
		StagLevel = 8;
		StartCoroutine("gameplay");
	}
	public void lv9(){
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		loading.SetActive (true);		
		
		StagLevel = 9;
		StartCoroutine("gameplay");
	}
	public void lv10(){
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		loading.SetActive (true);		
		
		StagLevel = 10;
		StartCoroutine("gameplay");
	}

	public void back(){
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);


		// LoadLevel does not end this method, so the ad call after it still runs within this call.
		Application.LoadLevel ("AnimalSelection2");


		AdsManager.Instance.ShowLevelPauseCompleteQuitAds (AdsTypeAndDefaultSetting.LevelSelectionBack );
		
	}

	/// <summary>
	/// The ads are requested before the wait so they appear while the loading panel is up. Every
	/// level loads the same scene, so StagLevel is what tells the levels apart.
	/// </summary>
	IEnumerator gameplay(){

		AdsManager.Instance.ShowAdmobInterstitial();
		
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft ();
		
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomRight ();

		// This is five seconds of scaled time. The loading panel stays up until the new scene
		// replaces this one.
		yield return new WaitForSeconds(5f);

		Application.LoadLevel("lv-2");

	}
}
