/*
 * Runs the Elephant level picker. Start switches to small banners, sets time scale to 1, zeroes
 * ElephantLevel and caches the Click object. Update finds that object again, sends Escape back to
 * the animal selection scene, and hides lock overlays l2 to l10 when saved keys lv21 to lv29 hold
 * 1. Level buttons set ElephantLevel to a value from 1 to 10, show the loading panel and start
 * gameplay. That coroutine requests ads and loads the shared gameplay scene after five seconds.
 */
using UnityEngine;
using System.Collections;

public class LevelSelection3 : MonoBehaviour {

	public GameObject loading;

	public static int  ElephantLevel;
	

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
	GameObject ausioSource;

	private static LevelSelection3 instance;
	
	public static LevelSelection3 Instance
	{
		get
		{
			return instance;
		}
	}
	void Start () {

		instance = this;

		AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft ();
		
		AdsManager.Instance.HideAdmobLargeBannerAtBottomRight ();
		
		AdsManager.Instance.ShowAdmobLergeBannerAtBottomRight_As_Small();
		
		AdsManager.Instance.ShowAdmobSmallBannerTopLeft();


		Time.timeScale=1;


		ElephantLevel=0;

		// The object is cached here as well as in Update, so ausioSource is set from the start
		// rather than only after the first Update.
		ausioSource = GameObject.Find ("Click");


	
	}
	
	// Update is called once per frame
	void Update () {

		ausioSource = GameObject.Find ("Click");

		// Here the click plays before the load call. All three calls run in the same frame,
		// because LoadLevel does not return early.
		if(Input.GetKey(KeyCode.Escape)){
			ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
			Application.LoadLevel("AnimalSelection2");
			AdsManager.Instance.ShowLevelPauseCompleteQuitAds (AdsTypeAndDefaultSetting.LevelSelectionBack );
		}

				// Example: lv21 saved as 1 hides l2, and lv25 saved as 1 hides l6. Keys not yet
				// saved read 0 and leave their overlays shown.
				if(PlayerPrefs.GetInt("lv21")==1){
		
								l2.SetActive(false);		
						}
		
				if(PlayerPrefs.GetInt("lv22")==1){
		
								l3.SetActive(false);		
						}
		
				if(PlayerPrefs.GetInt("lv23")==1){
		
								l4.SetActive(false);		
						}
		
				if(PlayerPrefs.GetInt("lv24")==1){
		
								l5.SetActive(false);		
						}
		
				if(PlayerPrefs.GetInt("lv25")==1){
		
								l6.SetActive(false);		
						}
		
				if(PlayerPrefs.GetInt("lv26")==1){
		
								l7.SetActive(false);		
						}
		
				if(PlayerPrefs.GetInt("lv27")==1){
		
								l8.SetActive(false);		
						}
		
				if(PlayerPrefs.GetInt("lv28")==1){
		
								l9.SetActive(false);		
						}
		
				if(PlayerPrefs.GetInt("lv29")==1){
		
								l10.SetActive(false);		
						}
		
		}


	public void lv1(){

		// ElephantLevel is static, so this value outlives the scene change started below.
		ElephantLevel=1;

		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		loading.SetActive (true);		
		
		StartCoroutine("gameplay");
	}
	public void lv2(){
		ElephantLevel=2;
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		loading.SetActive (true);		
		
		StartCoroutine("gameplay");
	}
	
	public void lv3(){
		ElephantLevel=3;
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		loading.SetActive (true);		
		
		StartCoroutine("gameplay");
	}
	
	public void lv4(){
		ElephantLevel=4;
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		loading.SetActive (true);		
		
		StartCoroutine("gameplay");
	}
	
	public void lv5(){
		ElephantLevel=5;
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		loading.SetActive (true);		
		
		StartCoroutine("gameplay");
	}
	public void lv6(){
		ElephantLevel=6;
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		loading.SetActive (true);		
		
		StartCoroutine("gameplay");
	}
	
	public void lv7(){
		ElephantLevel=7;
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		loading.SetActive (true);		
		
		StartCoroutine("gameplay");
	}
	
	public void lv8(){
		ElephantLevel=8;
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		loading.SetActive (true);		
		
		StartCoroutine("gameplay");
	}
	
	public void lv9(){
		ElephantLevel=9;
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		loading.SetActive (true);		
		
		StartCoroutine("gameplay");
	}
	
	public void lv10(){
		ElephantLevel=10;
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		loading.SetActive (true);		
		
		StartCoroutine("gameplay");
	}

	public void back(){
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);

		
		// The ad call after LoadLevel still runs, since the load does not end this method.
		Application.LoadLevel ("AnimalSelection2");

		
		AdsManager.Instance.ShowLevelPauseCompleteQuitAds (AdsTypeAndDefaultSetting.LevelSelectionBack );
	}
	/// <summary>
	/// Requests the ads first, then waits five seconds of scaled time, then loads the scene that
	/// every animal picker in this document loads.
	/// </summary>
	IEnumerator gameplay(){

		AdsManager.Instance.ShowAdmobInterstitial();
		
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft ();
		
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomRight ();

		yield return new WaitForSeconds(5f);

		Application.LoadLevel("lv-2");
	}
}
