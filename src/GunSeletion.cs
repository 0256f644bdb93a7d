/*
 * Runs the weapon shop screen. Each frame it reloads the saved cash total from PlayerPrefs into
 * the label, and shows or hides the buy button and lock icons for whichever of the sniper or
 * second bow panel is active. A purchase takes 2000 from the saved cash, stores an owned flag
 * under "gun" or "Bgun", and flashes a success panel for two seconds through the wait coroutine.
 * Too little cash opens a failure panel instead, which backToPanel closes. The select methods
 * store a choice in the static counter and load the animal selection scene.
 */
using UnityEngine;
using System.Collections;

using UnityEngine.UI;

public class GunSeletion : MonoBehaviour {

	public GameObject Buybtn;
	public GameObject Gunprize;
	public GameObject Unlock;
	public GameObject Lock;
	public GameObject Lockbow;
	public GameObject Locksniper;
	public GameObject SniperRifelpanel;
	public GameObject BowPanel;
	public GameObject Bow2Panel;
	public GameObject UnabletoBuyPanel;
	public GameObject sucessfullbuy;
	int  coin;

	int Totalcoin;
	public Text Totalcashtext;
	int Totalcash;
	public GameObject Camera;
	public static int counter;
	public AudioClip click; 
	GameObject ausioSource;
	GameObject letshunting;
	public static int Guncounter;




	private static GunSeletion instance;
	
	public static GunSeletion Instance
	{
		get
		{
			return instance;
		}
	}
	
	bool anmatn;
	void Start () 
	{
		instance = this;

		AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft ();
		
		AdsManager.Instance.HideAdmobLargeBannerAtBottomRight ();

	
		AdsManager.Instance.ShowAdmobLergeBannerAtBottomRight_As_Small();
		
		AdsManager.Instance.ShowAdmobSmallBannerTopLeft();
		counter = 1;
		anmatn = false;



	}


	// Update is called once per frame
	void Update () {

		// The object is looked up again every frame, so the button handlers use whichever object
		// named Click exists in the current scene.
		ausioSource = GameObject.Find ("Click");
	

		Totalcash = PlayerPrefs.GetInt ("Totalcash");

		Totalcashtext.text = Totalcash.ToString ();


		// Both panel checks can run in the same frame and both drive the shared Buybtn. If both
		// panels are active, the bow check runs second and its result wins.
		if (SniperRifelpanel.activeInHierarchy) {
			if(PlayerPrefs.GetInt("gun")==1){
				Buybtn.SetActive(false);	Locksniper.SetActive(false);
			}
			else 
			{
				Buybtn.SetActive(true); Locksniper.SetActive(true);
			}
		}

		if (Bow2Panel.activeInHierarchy) 
		{
			if(PlayerPrefs.GetInt("Bgun")==1){
				Buybtn.SetActive(false);
				
				Lockbow.SetActive (false);
			}
			else{
				Buybtn.SetActive(true);
				
				Lockbow.SetActive(true);
			}

		}


	}

	public void BuySniper(){

		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);

		// If the flag is 1 (already owned), the call only plays the click. A key that was never
		// saved reads as 0, so the item counts as not owned.
		if (PlayerPrefs.GetInt ("gun") != 1) {
			int cash = PlayerPrefs.GetInt ("Totalcash");
			print("aaaaaaaaaaaa");
			// Example: with 2500 saved, the purchase stores 500 and sets the flag. With 1999
			// saved, nothing is written and the failure panel opens.
			if (PlayerPrefs.GetInt ("Totalcash") >= 2000) {
				cash = cash - 2000;
				
				PlayerPrefs.SetInt ("Totalcash", cash);
				
				PlayerPrefs.SetInt ("gun", 1);

				StartCoroutine("wait");
				
			} else {
				
			
				UnabletoBuyPanel.SetActive(true);
				
			}
		}
	}


	public void BuyBow()
	{
	
		anmatn=true;
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		if (PlayerPrefs.GetInt ("Bgun") != 1) {
			int cash = PlayerPrefs.GetInt ("Totalcash");
			
			if (PlayerPrefs.GetInt ("Totalcash") >= 2000) {
				cash = cash - 2000;
				
				PlayerPrefs.SetInt ("Totalcash", cash);
				
				PlayerPrefs.SetInt ("Bgun", 1);
				
				StartCoroutine("wait");
				
			} else {
				
				
				UnabletoBuyPanel.SetActive(true);
			
			}
		} 
	}
	public void select1() {

		// All three select methods load the same scene, so counter is the only value that records
		// which one was chosen.
		counter = 1;
		Application.LoadLevel ("AnimalSelection2");
	
	}
	
	public void select2() {

		counter = 2;
		Application.LoadLevel ("AnimalSelection2");
	
	}
	
	public void select3() {

		counter = 3;
		Application.LoadLevel ("AnimalSelection2");

	}


	public void watchVedioAdd()
	{


		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);

	}

	public void Back()
	{

		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);

		
		AdsManager.Instance.ShowLevelPauseCompleteQuitAds (AdsTypeAndDefaultSetting.LevelSelectionBack );
		
		
		Application.LoadLevel ("Startmenu");
	}

	public void backToPanel()
	{
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		UnabletoBuyPanel.SetActive (false);
	
		AdsManager.Instance.ShowLevelPauseCompleteQuitAds (AdsTypeAndDefaultSetting.LevelSelectionBack );
	}

	/// <summary>
	/// Keeps the success panel visible for two seconds of scaled time. Unity stops the coroutine if
	/// this object is disabled or destroyed.
	/// </summary>
	IEnumerator wait(){

		sucessfullbuy.SetActive (true);

		yield return new WaitForSeconds(2f);

		sucessfullbuy.SetActive (false);


	}

}
