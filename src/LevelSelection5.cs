/*
 * Runs the Hippo level picker with five levels. Start only sets time scale to 1 and clears
 * HippoLevel, leaving the ad banners as they are. Update finds the Click object again, sends
 * Escape back to the animal selection scene without an ad call, and hides overlays l2 to l5 when
 * keys lv41 to lv44 hold 1. Each button stores a value from 1 to 5 in HippoLevel, shows the
 * loading panel and starts gameplay.
 */
using UnityEngine;
using System.Collections;

public class LevelSelection5 : MonoBehaviour {

	public GameObject loading;

	public static int  HippoLevel;

	public GameObject l2;
	public GameObject l3;
	public GameObject l4;
	public GameObject l5;
	public AudioClip click;
	GameObject ausioSource;
	void Start () {

		Time.timeScale=1;

		HippoLevel=0;
	
	}
	
	// Update is called once per frame
	void Update () {

		ausioSource = GameObject.Find ("Click");



		if(Input.GetKey(KeyCode.Escape)){
			ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
			Application.LoadLevel("AnimalSelection2");
		}

				// Example: lv43 saved as 1 hides l4. A key that was never saved reads as 0, so its
				// overlay stays.
				if(PlayerPrefs.GetInt("lv41")==1){
		
								l2.SetActive(false);		
						}
		
				if(PlayerPrefs.GetInt("lv42")==1){
		
								l3.SetActive(false);		
						}
		
				if(PlayerPrefs.GetInt("lv43")==1){
		
								l4.SetActive(false);		
						}
		
				if(PlayerPrefs.GetInt("lv44")==1){
		
								l5.SetActive(false);		
						}
		
				
			}


	public void lv1(){
		// HippoLevel is static, so the chosen number survives the scene load that gameplay starts.
		HippoLevel=1;
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);

		loading.SetActive (true);		
		
		StartCoroutine("gameplay");
	}
	public void lv2(){
		HippoLevel=2;
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);

		loading.SetActive (true);		
		
		StartCoroutine("gameplay");
	}
	
	public void lv3(){
		HippoLevel=3;
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);

		loading.SetActive (true);		
		
		StartCoroutine("gameplay");
	}
	
	public void lv4(){
		HippoLevel=4;
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);

		loading.SetActive (true);		
		
		StartCoroutine("gameplay");
	}
	
	public void lv5(){
		HippoLevel=5;
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);

		loading.SetActive (true);		
		
		StartCoroutine("gameplay");
	}

	/// <summary>
	/// Unlike the Escape branch in Update, this path also requests the back ad.
	/// </summary>
	public void back(){
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Application.LoadLevel ("AnimalSelection2");


		AdsManager.Instance.ShowLevelPauseCompleteQuitAds (AdsTypeAndDefaultSetting.LevelSelectionBack );
	}

	/// <summary>
	/// Always loads "lv-2"; HippoLevel carries the chosen level.
	/// </summary>
	IEnumerator gameplay(){

		AdsManager.Instance.ShowAdmobInterstitial();
		
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft ();
		
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomRight ();

		// The wait uses scaled time, so the time scale of 1 set in Start is what lets it finish.
		yield return new WaitForSeconds(5f);

		Application.LoadLevel("lv-2");
	}
}
