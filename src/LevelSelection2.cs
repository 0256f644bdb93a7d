/*
 * Each frame, the unlock state is read from PlayerPrefs and the matching lock overlays are hidden,
 * while Escape returns to the animal selection scene. The Lion level buttons set LionLevel, show
 * the loading panel and start gameplay, which requests ads and then switches scene. Start resets
 * LionLevel to 0, swaps the large banners for small ones and sets time scale to 1, so the delayed
 * load can finish.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Lion level picker; same flow as LevelSelection1 but stores the choice in LionLevel and reads
/// save keys "lv11" to "lv19".
/// </summary>
public class LevelSelection2 : MonoBehaviour {

	public GameObject loading;

	public static int LionLevel;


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

	private static LevelSelection2 instance;
	
	public static LevelSelection2 Instance
	{
		get
		{
			return instance;
		}
	}
	void Start () {
		
		// Instance stays null until this Start runs, and each later Start overwrites it with the
		// newest picker.
		instance = this;

		AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft ();
		
		AdsManager.Instance.HideAdmobLargeBannerAtBottomRight ();
		
		AdsManager.Instance.ShowAdmobLergeBannerAtBottomRight_As_Small();
		
		AdsManager.Instance.ShowAdmobSmallBannerTopLeft();

		Time.timeScale=1;


	

		// LionLevel is static, so the level stored by a button outlives this scene. Entering the
		// picker again starts it back at 0.
		LionLevel = 0;

	
	}
	
	// Update is called once per frame
	void Update () {

		ausioSource = GameObject.Find ("Click");
		// GetKey is true on every frame the key is held, not only the frame it is pressed.
		// LoadLevel does not stop this method, so the click and ad calls after it still run.
		if(Input.GetKey(KeyCode.Escape)){
			
			Application.LoadLevel("AnimalSelection2");

			ausioSource.GetComponent<AudioSource>().PlayOneShot(click);

			AdsManager.Instance.ShowLevelPauseCompleteQuitAds (AdsTypeAndDefaultSetting.LevelSelectionBack );
		}


				// Key lv1n controls overlay l(n+1): lv11 hides l2, and so on up to lv19 hiding
				// l10. A key that was never saved reads as 0 and leaves its overlay visible.
				if(PlayerPrefs.GetInt("lv11")==1){
		
								l2.SetActive(false);		
						}
		
				if(PlayerPrefs.GetInt("lv12")==1){
		
								l3.SetActive(false);		
						}
		
				if(PlayerPrefs.GetInt("lv13")==1){
		
								l4.SetActive(false);		
						}
		
				if(PlayerPrefs.GetInt("lv14")==1){
		
								l5.SetActive(false);		
						}
		
				if(PlayerPrefs.GetInt("lv15")==1){
		
								l6.SetActive(false);		
						}
		
				if(PlayerPrefs.GetInt("lv16")==1){
		
								l7.SetActive(false);		
						}
		
				if(PlayerPrefs.GetInt("lv17")==1){
		
								l8.SetActive(false);		
						}
		
				if(PlayerPrefs.GetInt("lv18")==1){
		
								l9.SetActive(false);		
						}
		
				if(PlayerPrefs.GetInt("lv19")==1){
		
								l10.SetActive(false);		
						}
		
		}


	/// <summary>
	/// This follows the same exit path as the Escape branch in Update, except that the click plays
	/// before the load call.
	/// </summary>
	public void back(){
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		

			Application.LoadLevel("AnimalSelection2");
		
		AdsManager.Instance.ShowLevelPauseCompleteQuitAds (AdsTypeAndDefaultSetting.LevelSelectionBack );
		
	}
	
	public void lv1_Lion(){
		// Each Lion button writes its number first. The static field keeps that number through the
		// scene change that gameplay triggers.
		LionLevel=1;
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		loading.SetActive (true);
		
		StartCoroutine("gameplay");
	}
	public void lv2_Lion(){
		LionLevel=2;
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		loading.SetActive (true);		
		
		StartCoroutine("gameplay");
	}
	
	public void lv3_Lion(){
		LionLevel=3;
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		loading.SetActive (true);		
		
		StartCoroutine("gameplay");
	}
	
	public void lv4_Lion(){
		LionLevel=4;
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		loading.SetActive (true);		
		
		StartCoroutine("gameplay");
	}
	
	public void lv5_Lion(){
		LionLevel=5;
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		loading.SetActive (true);		
		
		StartCoroutine("gameplay");
	}
	public void lv6_Lion(){
		LionLevel=6;
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		loading.SetActive (true);		
		
		StartCoroutine("gameplay");
	}
	
	public void lv7_Lion(){
		LionLevel=7;
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		loading.SetActive (true);		
		
		StartCoroutine("gameplay");
	}
	
	public void lv8_Lion(){
		LionLevel=8;
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		loading.SetActive (true);		
		
		StartCoroutine("gameplay");
	}
	
	public void lv9_Lion(){
		LionLevel=9;
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		loading.SetActive (true);		
		
		StartCoroutine("gameplay");
	}
	
	public void lv10_Lion(){
		LionLevel=10;
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		loading.SetActive (true);		
		
		StartCoroutine("gameplay");
	}

	/// <summary>
	/// Every Lion level loads the same "lv-2" scene after five seconds; the gameplay scene must
	/// read LionLevel to tell them apart.
	/// </summary>
	IEnumerator gameplay(){

		AdsManager.Instance.ShowAdmobInterstitial();
		
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft ();
		
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomRight ();

		// The wait uses scaled time, which is why Start sets the time scale to 1.
		yield return new WaitForSeconds(5f);

		Application.LoadLevel("lv-2");

	}
}
