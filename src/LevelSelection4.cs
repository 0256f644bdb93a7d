/*
 * Start swaps the large banners for small ones, sets time scale to 1, clears ZebraLevel and caches
 * the Click object. Update finds that object again, handles Escape and hides lock overlays l2 to
 * l5. Each of lv1 to lv5 stores its number in ZebraLevel, shows the loading panel and starts
 * gameplay, which requests ads and loads the gameplay scene after five seconds.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Zebra level picker with five levels; choice kept in ZebraLevel, unlocks read from "lv31" to
/// "lv34".
/// </summary>
public class LevelSelection4 : MonoBehaviour {

	public GameObject loading;

	public static int ZebraLevel;

	public GameObject l2;
	public GameObject l3;
	public GameObject l4;
	public GameObject l5;
	public AudioClip click;
	GameObject ausioSource;

	private static LevelSelection4 instance;
	
	public static LevelSelection4 Instance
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


		ZebraLevel=0;


		ausioSource = GameObject.Find ("Click");


	}
	
	// Update is called once per frame
	void Update () {

		ausioSource = GameObject.Find ("Click");

		if(Input.GetKey(KeyCode.Escape)){
			
			Application.LoadLevel("AnimalSelection2");

			ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
			AdsManager.Instance.ShowLevelPauseCompleteQuitAds (AdsTypeAndDefaultSetting.LevelSelectionBack );
		}

				// Four keys cover five levels: lv31 hides l2, up to lv34 hiding l5. Level 1 has no
				// overlay field to hide.
				if(PlayerPrefs.GetInt("lv31")==1){
		
								l2.SetActive(false);		
						}
		
				if(PlayerPrefs.GetInt("lv32")==1){
		
								l3.SetActive(false);		
						}
		
				if(PlayerPrefs.GetInt("lv33")==1){
		
								l4.SetActive(false);		
						}
		
				if(PlayerPrefs.GetInt("lv34")==1){
		
								l5.SetActive(false);		
						}
		
				
			}


	public void lv1(){
		ZebraLevel=1;
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		loading.SetActive (true);		
		
		StartCoroutine("gameplay");
	}
	public void lv2(){
		ZebraLevel=2;
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		loading.SetActive (true);		
		
		StartCoroutine("gameplay");
	}
	
	public void lv3(){
		ZebraLevel=3;
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		loading.SetActive (true);		
		
		StartCoroutine("gameplay");
	}
	
	public void lv4(){
		ZebraLevel=4;
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		loading.SetActive (true);		
		
		StartCoroutine("gameplay");
	}
	
	public void lv5(){
		ZebraLevel=5;
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		loading.SetActive (true);		
		
		StartCoroutine("gameplay");
	}
	
	
	/// <summary>
	/// Here the load call comes first. The click and ad calls after it still run within this call,
	/// because LoadLevel does not return early.
	/// </summary>
	public void back(){
		Application.LoadLevel ("AnimalSelection2");
				ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
	
		AdsManager.Instance.ShowLevelPauseCompleteQuitAds (AdsTypeAndDefaultSetting.LevelSelectionBack );
		
	}
	IEnumerator gameplay(){

		AdsManager.Instance.ShowAdmobInterstitial();
		
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft ();
		
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomRight ();

		// The wait uses scaled time, so it relies on the time scale being set to 1 in Start.
		yield return new WaitForSeconds(5f);

		Application.LoadLevel("lv-2");
	}
}
