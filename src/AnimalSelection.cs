/*
 * Menu script for picking an animal. Start stores this object as the static instance and swaps the
 * banner ads. Each button handler plays the click clip through the AudioSource on the object named
 * Click, then loads a scene. Back also asks for an ad.
 */
using UnityEngine;

public class AnimalSelection : MonoBehaviour {
	
	/// <summary>
	/// Set only in Start, so Instance is null until this script's Start has run.
	/// </summary>
	private static AnimalSelection instance;
	
	public static AnimalSelection Instance {  get { return instance; } }
	
	private GameObject ausioSource;
	public AudioClip click;


	void Start () {
		instance = this;
        AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft();
        AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();

        AdsManager.Instance.ShowAdmobLergeBannerAtBottomRight_As_Small();
        AdsManager.Instance.ShowAdmobSmallBannerTopLeft();
    }
	
	// Update is called once per frame
	void Update () {
		// The object named Click is looked up by name every frame. The handlers below use whatever
		// object this last found.
		ausioSource = GameObject.Find("Click");
	}
	
	public  void stag()
	{

		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		
		Application.LoadLevel("lvlselection 1");
	}
	
	public void Elephant()
	{
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Application.LoadLevel("lvlselection 3");
	}
	
	public void Loin()
	{
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Application.LoadLevel("lvlselection 2");
	}
	
	public void Zebra()
	{
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Application.LoadLevel("lvlselection 4");
	}
	
	public void Hippo()
	{
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Application.LoadLevel("lvlselection 5");
	}
	
	public void Back()
	{
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Application.LoadLevel("Gun selection");

	    // The ad request still runs after the LoadLevel call returns.
	    AdsManager.Instance.ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting.LevelSelectionBack);
    }
}
