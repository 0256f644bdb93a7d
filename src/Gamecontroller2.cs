/*
 * Sets up and runs one level of a hunting game. Awake reads the static level numbers in
 * LevelSelection1 to LevelSelection5 and activates the matching level group. It places and turns
 * playerTag, sets the friend minimum, the enemy count and the time limit, and starts the countdown
 * coroutine. Each frame, Update counts objects tagged Enemy and Friend and shows the count. It
 * turns the shared static flags TimeOver and lvlfailled into either a fail panel or a delayed
 * clear that awards cash and writes unlock keys. The ended latch lets only one outcome play.
 * Button handlers pause, resume, restart or leave by changing Time.timeScale and resetting the
 * level numbers.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Gamecontroller2 : MonoBehaviour
{

	/// <summary>
	/// Backing field for Instance. It is assigned in Start rather than Awake, so Instance is null
	/// for any caller that runs before this object's Start.
	/// </summary>
	private static Gamecontroller2 instance;
	
	//stag prefabs
	public GameObject lv1_stag;
	public GameObject lv2_stag;
	public GameObject lv3_stag;
	public GameObject lv4_stag;
	public GameObject lv5_stag;
	public GameObject lv6_stag;
	public GameObject lv7_stag;
	public GameObject lv8_stag;
	public GameObject lv9_stag;
	public GameObject lv10_stag;

	//loin prefabs
	public GameObject lv1_loin;
	public GameObject lv2_loin;
	public GameObject lv3_loin;
	public GameObject lv4_loin;
	public GameObject lv5_loin;
	public GameObject lv6_loin;
	public GameObject lv7_loin;
	public GameObject lv8_loin;
	public GameObject lv9_loin;
	public GameObject lv10_loin;

	//Elephant prefabs
	public GameObject lv1_Elephant;
	public GameObject lv2_Elephant;
	public GameObject lv3_Elephant;
	public GameObject lv4_Elephant;
	public GameObject lv5_Elephant;
	public GameObject lv6_Elephant;
	public GameObject lv7_Elephant;
	public GameObject lv8_Elephant;
	public GameObject lv9_Elephant;
	public GameObject lv10_Elephant;

	//Zebra prefabs
	public GameObject lv1_Zebra;
	public GameObject lv2_Zebra;
	public GameObject lv3_Zebra;
	public GameObject lv4_Zebra;
	public GameObject lv5_Zebra;

	//Hippopotamus prefabs
	public GameObject lv1_HIPPOPOTAMUS;
	public GameObject lv2_HIPPOPOTAMUS;
	public GameObject lv3_HIPPOPOTAMUS;
	public GameObject lv4_HIPPOPOTAMUS;
	public GameObject lv5_HIPPOPOTAMUS;

	//prefabs
	private GameObject Stag;
	private GameObject Elephant;
	private GameObject Loin;
	/// <summary>
	/// Extra objects that only the hippo and zebra levels switch on, alongside their numbered level
	/// group.
	/// </summary>
	public GameObject Hippo;
	public GameObject Zebra;


	

	public GameObject player2;
	public GameObject playerTag;
	public GameObject Pusebtn;
	public Text remaining_enemy;
	public GameObject cleared;
	public GameObject paused;
	public GameObject failed;
	public GameObject Sound;

	public GameObject Enviroment;


	/// <summary>
	/// Countdown length in seconds, chosen by the level block in Awake and handed to
	/// LevelTimeDisplay. It stays 0 if no level number matches.
	/// </summary>
	int targerTime;

	public Text TimeDisplay;
	/// <summary>
	/// Static, so it keeps its value across scene loads; Start clears it. Set by LevelTimeDisplay
	/// at zero, and it blocks the clear branch in Update once time has run out.
	/// </summary>
	public static bool TimeOver;

	/// <summary>
	/// Static fail flag, set by the time-out, by the friend check or by any other script that
	/// writes it. Update reacts to it once, and Start clears it.
	/// </summary>
	public static bool lvlfailled;

	GameObject[] enemies;

	GameObject[] Friends;

	bool pause;
	bool clear;
	bool fail;

	/// <summary>
	/// Only used as the denominator of the on-screen count. Completion is judged from the live
	/// number of Enemy-tagged objects, not from this value.
	/// </summary>
	int totalenemy;
	/// <summary>
	/// Minimum number of Friend-tagged objects that must survive on the escort levels listed in
	/// Update.
	/// </summary>
	int Friend;
	int counter;
	int pausecounter;


	public AudioClip click;
	/// <summary>
	/// Found by name each frame in Update. The button handlers play the click through it, so they
	/// depend on an object named Click existing with an AudioSource.
	/// </summary>
	GameObject ausioSource;

	bool onebool;
	bool checklvl;

	bool ad=true;

	 /// <summary>
	 /// Reloaded from PlayerPrefs every frame, so the award adds to whatever total is currently
	 /// saved.
	 /// </summary>
	 int totalcash;
	 int cash;
	public Text Gameplaycash;

	/// <summary>
	/// Keeps the cash award to once per scene load, even though the clear branch keeps running
	/// every frame.
	/// </summary>
	bool CashCheck;

	/// <summary>
	/// Latch shared by the fail and clear branches, so the panel setup and its ad coroutine start
	/// only once per level.
	/// </summary>
	bool ended;

	/// <summary>
	/// Read-only access to the instance registered in Start.
	/// </summary>
	public static Gamecontroller2 Instance
	{
		get { return instance; }
	}


	/// <summary>
	/// Runs before Start, so the countdown already exists when Start resets the static flags. If
	/// more than one category holds a nonzero level, the later category blocks overwrite position,
	/// counts and time, but every matching group stays active.
	/// </summary>
	void Awake()
	{
		//setting active the object


		Enviroment.SetActive(true);


		// FindGameObjectWithTag only returns active objects, so the player is cached here. Later
		// code deactivates and reactivates it through this reference.
		player2 = GameObject.FindGameObjectWithTag ("Player");

		//set position and rotation of camera


		//STAG
		if(LevelSelection1.StagLevel == 1)
		{
			// Every level block follows the same pattern: spawn point, yaw, level group, friend
			// minimum, enemy total, seconds.
			playerTag.transform.position=new Vector3(2029.63f,128.17f,2388.85f );

			// The euler angles come from this controller's own transform, so playerTag takes its x
			// and z tilt from the controller and only its yaw from the level.
			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = 50f;
			playerTag.transform.rotation = Quaternion.Euler(temp);

			lv1_stag.SetActive(true);
			// Stag level 1 therefore needs 2 friends, has 1 enemy and allows 30 seconds. The
			// friend minimum is only enforced for the levels listed in Update.
			Friend = 2;
			totalenemy = 1;
			targerTime = 30;
		}
		else if(LevelSelection1.StagLevel == 2)
		{
			playerTag.transform.position=new Vector3(1974.173f,166.03f,2416.211f );

			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = -234.512f;
			playerTag.transform.rotation = Quaternion.Euler(temp);

			lv2_stag.SetActive(true);
			Friend = 2;
			totalenemy = 2;
			targerTime = 40;
		}
		else if(LevelSelection1.StagLevel == 3)
		{
			playerTag.transform.position=new Vector3(1946.234f,154.95f,2256.102f );

			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = -306.298f;
			playerTag.transform.rotation = Quaternion.Euler(temp);

			lv3_stag.SetActive(true);
			Friend = 2;
			totalenemy = 3;
			targerTime = 50;
		}
		else if(LevelSelection1.StagLevel == 4)
		{
			playerTag.transform.position=new Vector3(1946.234f,154.95f,2256.102f );

			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = -306.298f;
			playerTag.transform.rotation = Quaternion.Euler(temp);

			lv4_stag.SetActive(true);
			Friend = 3;
			totalenemy = 4;
			targerTime = 70;
		}
		else if(LevelSelection1.StagLevel == 5)
		{
			playerTag.transform.position=new Vector3(2155.199f,147.6f,2404.591f );

			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = -60;
			playerTag.transform.rotation = Quaternion.Euler(temp);

			lv5_stag.SetActive(true);
			Friend = 3;
			totalenemy = 5;
			targerTime = 90;
		}
		else if(LevelSelection1.StagLevel == 6)
		{
			playerTag.transform.position=new Vector3(2083.23f,128.65f,2430.8f );

			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = 100;
			playerTag.transform.rotation = Quaternion.Euler(temp);

			lv6_stag.SetActive(true);
			Friend = 2;
			totalenemy = 2;
			targerTime = 50;
		}
		else if(LevelSelection1.StagLevel == 7)
		{
			playerTag.transform.position=new Vector3(2043.58f,134.41f,2308.83f );

			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = 10f;
			playerTag.transform.rotation = Quaternion.Euler(temp);

			lv7_stag.SetActive(true);
			Friend = 1;
			totalenemy = 2;
			targerTime = 50; 
		}
		else if(LevelSelection1.StagLevel == 8)
		{
			playerTag.transform.position=new Vector3(1912.011f,140.41f,2292.692f );

			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = 0;
			playerTag.transform.rotation = Quaternion.Euler(temp);

			lv8_stag.SetActive(true);
			Friend = 1;
			totalenemy = 3;
			targerTime = 60;
		}
		else if(LevelSelection1.StagLevel == 9)
		{
			playerTag.transform.position=new Vector3(2006.448f,127.44f,2455.93f );

			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = 0;
			playerTag.transform.rotation = Quaternion.Euler(temp);

			lv9_stag.SetActive(true);
			Friend = 1;
			totalenemy = 4;
			targerTime = 90;
		}
		else if(LevelSelection1.StagLevel == 10)
		{
			playerTag.transform.position=new Vector3(1842.014f,154.561f,2321.23f );

			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = 15.505f;
			playerTag.transform.rotation = Quaternion.Euler(temp);

			lv10_stag.SetActive(true);
			Friend = 1;
			totalenemy = 5;
			targerTime = 110;
		}
		//loin
		if(LevelSelection2.LionLevel == 1)
		{
			playerTag.transform.position=new Vector3(1664.69f,142.63f,1853.15f );

			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = 70;
			playerTag.transform.rotation = Quaternion.Euler(temp);

			lv1_loin.SetActive(true);
			Friend = 1;
			totalenemy = 1;
			targerTime = 30;
		}
		// Unlike the stag chain, the lion, elephant, hippo and zebra checks are separate ifs,
		// which matters only when more than one category number is nonzero.
		if(LevelSelection2.LionLevel == 2)
		{
			playerTag.transform.position=new Vector3(1707.5f,177.74f,1572f );

			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = 0;
			playerTag.transform.rotation = Quaternion.Euler(temp);

			lv2_loin.SetActive(true);
			Friend = 1;
			totalenemy = 2;
			targerTime = 45;
		}
		if(LevelSelection2.LionLevel == 3)
		{
			playerTag.transform.position=new Vector3(2041.7f,177.16f,1928.01f);

			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = 100;
			playerTag.transform.rotation = Quaternion.Euler(temp);

			lv3_loin.SetActive(true);
			Friend = 2;
			totalenemy = 3;
			targerTime = 50;
		}
		if(LevelSelection2.LionLevel == 4)
		{
			playerTag.transform.position=new Vector3(1653.76f,147.23f,1888.15f );

			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = 0;
			playerTag.transform.rotation = Quaternion.Euler(temp);

			lv4_loin.SetActive(true);
			Friend = 2;
			totalenemy = 4;
			targerTime = 60;
		}
		if(LevelSelection2.LionLevel == 5)
		{
			playerTag.transform.position=new Vector3(1653.76f,147.23f,1888.15f);

			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = -60;
			playerTag.transform.rotation = Quaternion.Euler(temp);

			lv5_loin.SetActive(true);
			Friend = 2;
			totalenemy = 5;
			targerTime = 70;
		}
		if(LevelSelection2.LionLevel == 6)
		{
			playerTag.transform.position=new Vector3(1612.24f,141.13f,2087.69f );

			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = 0;
			playerTag.transform.rotation = Quaternion.Euler(temp);

			lv6_loin.SetActive(true);
			Friend = 1;
			totalenemy = 1;
			targerTime = 30;
		}
		if(LevelSelection2.LionLevel == 7)
		{
			playerTag.transform.position=new Vector3(1612.24f,141.13f,2087.69f );

			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = 0;
			playerTag.transform.rotation = Quaternion.Euler(temp);

			lv7_loin.SetActive(true);
			Friend = 1;
			totalenemy = 2;
			targerTime = 30;
		}
		if(LevelSelection2.LionLevel == 8)
		{
			playerTag.transform.position=new Vector3(1720.85f,144.66f,2124.17f);

			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = -88.075f;
			playerTag.transform.rotation = Quaternion.Euler(temp);

			lv8_loin.SetActive(true);
			Friend = 1;
			totalenemy = 3;
			targerTime = 60;
		}
		if(LevelSelection2.LionLevel == 9)
		{
			playerTag.transform.position=new Vector3(1957.04f,142.02f,1755.41f);

			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = -50f;
			playerTag.transform.rotation = Quaternion.Euler(temp);

			lv9_loin.SetActive(true);
			Friend = 1;
			totalenemy = 4;
			targerTime = 90;
		}
		if(LevelSelection2.LionLevel == 10)
		{
			playerTag.transform.position=new Vector3(1473.681f,146.811f,1762.95f);

			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = 40f;
			playerTag.transform.rotation = Quaternion.Euler(temp);

			lv10_loin.SetActive(true);
			Friend = 1;
			totalenemy = 5;
			targerTime = 90;
		}
		//Elephant
		if(LevelSelection3.ElephantLevel == 1)
		{
			playerTag.transform.position=new Vector3(1848.94f,133.81f,2372.37f);

			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = 50f;
			playerTag.transform.rotation = Quaternion.Euler(temp);

			lv1_Elephant.SetActive(true);
			Friend = 2;
			totalenemy = 1;
			targerTime = 25;
		}
		if(LevelSelection3.ElephantLevel == 2)
		{
			playerTag.transform.position=new Vector3(1876.617f,134.93f,2328.72f);

			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = 180f;
			playerTag.transform.rotation = Quaternion.Euler(temp);

			lv2_Elephant.SetActive(true);
			Friend = 2;
			totalenemy = 2;
			targerTime = 30;
		}
		if(LevelSelection3.ElephantLevel == 3)
		{
			playerTag.transform.position=new Vector3(2024.19f,130.54f,2354.84f);

			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = 20f;
			playerTag.transform.rotation = Quaternion.Euler(temp);

			lv3_Elephant.SetActive(true);
			Friend = 2;
			totalenemy = 3;
			targerTime = 40;
		}
		if(LevelSelection3.ElephantLevel == 4)
		{
			playerTag.transform.position=new Vector3(1881.21f,133.331f,2603.58f);

			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = -30f;
			playerTag.transform.rotation = Quaternion.Euler(temp);

			lv4_Elephant.SetActive(true);
			Friend = 2;
			totalenemy = 4;
			targerTime = 50;
		}
		if(LevelSelection3.ElephantLevel == 5)
		{
			playerTag.transform.position=new Vector3(2051.27f,132.95f,2289.51f);

			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = 50f;
			playerTag.transform.rotation = Quaternion.Euler(temp);

			lv5_Elephant.SetActive(true);
			Friend = 2;
			totalenemy = 2;
			targerTime = 45;
		}
		if(LevelSelection3.ElephantLevel == 6)
		{
			playerTag.transform.position=new Vector3(1610.308f,141.664f,2088.165f);

			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = 37.471f;
			playerTag.transform.rotation = Quaternion.Euler(temp);

			lv6_Elephant.SetActive(true);
			Friend = 1;
			totalenemy = 1;
			targerTime = 30;
		}
		if(LevelSelection3.ElephantLevel == 7)
		{
			playerTag.transform.position=new Vector3(1610.308f,141.664f,2088.165f);

			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = 37.471f;
			playerTag.transform.rotation = Quaternion.Euler(temp);

			lv7_Elephant.SetActive(true);
			Friend = 1;
			totalenemy = 2;
			targerTime = 60;
		}
		if(LevelSelection3.ElephantLevel == 8)
		{
			playerTag.transform.position=new Vector3(2043.89f,186.27f,1827.38f);

			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = -40f;
			playerTag.transform.rotation = Quaternion.Euler(temp);

			lv8_Elephant.SetActive(true);
			Friend = 1;
			totalenemy = 3;
			targerTime = 70;
		}
		if(LevelSelection3.ElephantLevel == 9)
		{
			playerTag.transform.position=new Vector3(1352.958f,134.17f,1802.578f);

			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = 40f;
			playerTag.transform.rotation = Quaternion.Euler(temp);

			lv9_Elephant.SetActive(true);
			Friend = 1;
			totalenemy = 4;
			targerTime = 90;
		}
		if(LevelSelection3.ElephantLevel == 10)
		{
			playerTag.transform.position=new Vector3(1605.92f,141.83f,2084.82f);

			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = 90f;
			playerTag.transform.rotation = Quaternion.Euler(temp);

			lv10_Elephant.SetActive(true);
			Friend = 1;
			totalenemy = 4;
			targerTime = 100;
		}
		//Hippo
	
		if(LevelSelection5.HippoLevel == 1)
		{
			playerTag.transform.position=new Vector3(224.3f,21.1f,495f);

			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = 70.01f;
			playerTag.transform.rotation = Quaternion.Euler(temp);

			lv1_HIPPOPOTAMUS.SetActive(true);
		
			// Hippo levels also switch on the shared Hippo object, in addition to the numbered
			// group.
			Hippo.SetActive(true);
			Friend = 2;
			totalenemy = 1;
			targerTime = 30;
		}
		if(LevelSelection5.HippoLevel == 2)
		{
			playerTag.transform.position=new Vector3(316.8622f,10.76009f,579.9951f);

			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = -84.09f;
			playerTag.transform.rotation = Quaternion.Euler(temp);

			lv2_HIPPOPOTAMUS.SetActive(true);
		
			Hippo.SetActive(true);
			Friend = 1;
			totalenemy = 2;
			targerTime = 27;
		}
		if(LevelSelection5.HippoLevel == 3)
		{
			playerTag.transform.position=new Vector3(407.5f,69.8f,159.6f);

			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = -78.88f;
			playerTag.transform.rotation = Quaternion.Euler(temp);

			lv3_HIPPOPOTAMUS.SetActive(true);
		
			Hippo.SetActive(true);
			Friend = 1;
			totalenemy = 3;
			targerTime = 40;
		}
		if(LevelSelection5.HippoLevel == 4)
		{
			playerTag.transform.position=new Vector3(177.41f,61.3f,163f);

			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = 42.27f;
			playerTag.transform.rotation = Quaternion.Euler(temp);

			lv4_HIPPOPOTAMUS.SetActive(true);
		
			Hippo.SetActive(true);
			Friend = 2;
			totalenemy = 4;
			targerTime = 60;
		}
		if(LevelSelection5.HippoLevel == 5)
		{
			playerTag.transform.position=new Vector3(622.1f,113.6f,372.7f);

			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = 78.74f;
			playerTag.transform.rotation = Quaternion.Euler(temp);

			lv5_HIPPOPOTAMUS.SetActive(true);
		
			Hippo.SetActive(true);
			Friend = 2;
			totalenemy = 5;
			targerTime = 65;
		}
		/////////////////
		//ZEBRA
		/////
		if(LevelSelection4.ZebraLevel == 1)
		{
			playerTag.transform.position=new Vector3(555.5f,109.5f,340.7f);

			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = 35.918f;
			playerTag.transform.rotation = Quaternion.Euler(temp);

			lv1_Zebra.SetActive(true);
		
			// Zebra levels switch on the shared Zebra object in the same way as the hippo levels.
			Zebra.SetActive(true);
			Friend = 1;
			totalenemy = 1;
			targerTime = 25;
		}
		if(LevelSelection4.ZebraLevel == 2)
		{
			playerTag.transform.position=new Vector3(710.5f,80.7f,261f);

			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = -58.57f;
			playerTag.transform.rotation = Quaternion.Euler(temp);

			lv2_Zebra.SetActive(true);
		
			Zebra.SetActive(true);
			Friend = 1;
			totalenemy = 2;
			targerTime = 40;
		}
		if(LevelSelection4.ZebraLevel == 3)
		{
			playerTag.transform.position=new Vector3(776,55.3f,522.4f);

			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = -17.4f;
			playerTag.transform.rotation = Quaternion.Euler(temp);

			lv3_Zebra.SetActive(true);
		
			Zebra.SetActive(true);
			Friend = 1;
			totalenemy = 3;
			targerTime = 50;
		}
		if(LevelSelection4.ZebraLevel == 4)
		{
			playerTag.transform.position=new Vector3(815.3f,33f,757f);

			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = -56.03f;
			playerTag.transform.rotation = Quaternion.Euler(temp);

			lv4_Zebra.SetActive(true);
		
			Zebra.SetActive(true);
			Friend = 1;
			totalenemy = 4;
			targerTime = 55;
		}
		if(LevelSelection4.ZebraLevel == 5)
		{
			playerTag.transform.position=new Vector3(219.8f,51.2f,613.2f);

			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = -41.71f;
			playerTag.transform.rotation = Quaternion.Euler(temp);

			lv5_Zebra.SetActive(true);
		
			Zebra.SetActive(true);
			Friend = 1;
			totalenemy = 5;
			targerTime = 65;
		}

		// StartCoroutine runs the countdown up to its first yield straight away. A 30-second level
		// therefore shows "00:29" before the first frame is drawn.
		StartCoroutine (LevelTimeDisplay (targerTime));
		//////////////
	}


	/// <summary>
	/// Clears state that static fields or a frozen time scale carried over from the previous run of
	/// this scene.
	/// </summary>
	void Start ()
	{
		// Registers this object for Instance. Any earlier registration is overwritten.
		instance = this;

		AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft ();	
		AdsManager.Instance.HideAdmobLargeBannerAtBottomRight ();	
		// TimeOver and lvlfailled are static and would otherwise still be true after a restart
		// from the fail panel.
		TimeOver = false;
		CashCheck = false;
		onebool = false;
		ended = false;
		onebool = false;
		checklvl= false;
		lvlfailled = false;
		pause = false;
		clear = false;
		fail = false;

		// Undoes the time scale of 0 set by the pause, fail or complete paths before the scene was
		// reloaded.
		Time.timeScale = 1;
	}

	// Update is called once per frame
	void Update ()
	{
		//finding click source
		ausioSource = GameObject.Find ("Click");

		// The click source, saved cash and tagged object arrays are all re-read every frame rather
		// than cached.
		totalcash = PlayerPrefs.GetInt ("Totalcash");

		//remaining enemyw
		enemies = GameObject.FindGameObjectsWithTag ("Enemy");
		Friends = GameObject.FindGameObjectsWithTag ("Friend");
		// Shows living enemies over the level total, for example "3  / 5" when two of five are
		// gone.
		remaining_enemy.text = enemies.Length+"  / "+totalenemy.ToString();

		//game failed
		if(lvlfailled  && !ended)
		{
			// The fail branch is checked before the clear branch. If both flags are set in the
			// same frame, the fail panel wins and ended blocks the clear.
			player2.SetActive (false);
			failed.SetActive (true);
			cleared.SetActive (false);
			paused.SetActive (false);
			Pusebtn.SetActive (false);
			Sound.SetActive (false);

			// The coroutine is started by name. It freezes time and shows the fail ad after its
			// delay, so the panel appears while the scene is still running.
			StartCoroutine ("gamefail");
			ended = true;
		}

		//game clear
		if(clear  && !ended)
		{
			//level lock
			player2.SetActive (false);
			Sound.SetActive (false);
			// Nothing in this file reads checklvl.
			checklvl = true;
			cleared.SetActive (true);
			failed.SetActive (false);
			paused.SetActive (false);
			Pusebtn.SetActive (false);

			StartCoroutine ("gamecomplete");
			ended = true;
		}
		//game objective friend check etc
		if(LevelSelection1.StagLevel == 6  || LevelSelection1.StagLevel == 7  || LevelSelection1.StagLevel == 8  || LevelSelection2.LionLevel == 6  || LevelSelection2.LionLevel == 7  || LevelSelection2.LionLevel == 8 || LevelSelection3.ElephantLevel == 5)
		{
			// Applies only to stag 6–8, lion 6–8 and elephant 5. For stag level 6, Friend is 2, so
			// losing one Friend-tagged object (1 < 2) fails the level.
			if(Friends.Length < Friend)
			{
				lvlfailled = true;
			}
		}

		//completion of level 
		if (enemies.Length <= 0 && !TimeOver) 
		{
			
			// A new wait coroutine starts on every frame in which no enemies remain. The first one
			// to finish sets clear, which Update then turns into the complete panel.
			StartCoroutine (wait ());
			print ("clear");
			//cash giving
			if(!CashCheck)
			{
				// Each cleared level pays a flat 200. The amount is shown on Gameplaycash and
				// added to the saved total, for example 1500 becomes 1700.
				cash = 200;

				Gameplaycash.text = cash.ToString ();
				totalcash = totalcash + cash;

				PlayerPrefs.SetInt ("Totalcash", totalcash);

				CashCheck = true;
			}
			// Unlock keys per category: stag levels 1-10 write lv1-lv10, lion levels 1-10 write
			// lv11-lv20, elephant levels 1-9 write lv21-lv29, zebra levels 1-4 write lv31-lv34,
			// and hippo levels 1-4 write lv41-lv44.
			if(LevelSelection1.StagLevel == 1)
				PlayerPrefs.SetInt ("lv1",1);	
			if(LevelSelection1.StagLevel == 2)
				PlayerPrefs.SetInt ("lv2",1);	
			if(LevelSelection1.StagLevel == 3)
				PlayerPrefs.SetInt ("lv3",1);	
			if(LevelSelection1.StagLevel == 4)
				PlayerPrefs.SetInt ("lv4",1);	
			if(LevelSelection1.StagLevel == 5)
				PlayerPrefs.SetInt ("lv5",1);	
			if(LevelSelection1.StagLevel == 6)
				PlayerPrefs.SetInt ("lv6",1);	
			if(LevelSelection1.StagLevel == 7)
				PlayerPrefs.SetInt ("lv7",1);	
			if(LevelSelection1.StagLevel == 8)
				PlayerPrefs.SetInt ("lv8",1);	
			if(LevelSelection1.StagLevel == 9)
				PlayerPrefs.SetInt ("lv9",1);	
			if(LevelSelection1.StagLevel == 10)
				PlayerPrefs.SetInt ("lv10",1);	
			//
			//lion lock
			if(LevelSelection2.LionLevel == 1)
				PlayerPrefs.SetInt ("lv11",1);	
			if(LevelSelection2.LionLevel == 2)
				PlayerPrefs.SetInt ("lv12",1);	
			if(LevelSelection2.LionLevel == 3)
				PlayerPrefs.SetInt ("lv13",1);	
			if(LevelSelection2.LionLevel == 4)
				PlayerPrefs.SetInt ("lv14",1);	
			if(LevelSelection2.LionLevel == 5)
				PlayerPrefs.SetInt ("lv15",1);	
			if(LevelSelection2.LionLevel == 6)
				PlayerPrefs.SetInt ("lv16",1);	
			if(LevelSelection2.LionLevel == 7)
				PlayerPrefs.SetInt ("lv17",1);	
			if(LevelSelection2.LionLevel == 8)
				PlayerPrefs.SetInt ("lv18",1);	
			if(LevelSelection2.LionLevel == 9)
				PlayerPrefs.SetInt ("lv19",1);	
			if(LevelSelection2.LionLevel == 10)
			{
				PlayerPrefs.SetInt ("lv20",1);	
			}

			//ELEPHANT Lock
			if(LevelSelection3.ElephantLevel == 1)
				PlayerPrefs.SetInt ("lv21",1);	
			if(LevelSelection3.ElephantLevel == 2)
				PlayerPrefs.SetInt ("lv22",1);	
			if(LevelSelection3.ElephantLevel == 3)
				PlayerPrefs.SetInt ("lv23",1);	
			if(LevelSelection3.ElephantLevel == 4)
				PlayerPrefs.SetInt ("lv24",1);	
			if(LevelSelection3.ElephantLevel == 5)
				PlayerPrefs.SetInt ("lv25",1);	
			if(LevelSelection3.ElephantLevel == 6)
				PlayerPrefs.SetInt ("lv26",1);	
			if(LevelSelection3.ElephantLevel == 7)
				PlayerPrefs.SetInt ("lv27",1);	
			if(LevelSelection3.ElephantLevel == 8)
				PlayerPrefs.SetInt ("lv28",1);	
			if(LevelSelection3.ElephantLevel == 9)
				PlayerPrefs.SetInt ("lv29",1);	

			//ZEBRA Lock


			if(LevelSelection4.ZebraLevel == 1)
				PlayerPrefs.SetInt ("lv31",1);	
			if(LevelSelection4.ZebraLevel == 2)
				PlayerPrefs.SetInt ("lv32",1);	
			if(LevelSelection4.ZebraLevel == 3)
				PlayerPrefs.SetInt ("lv33",1);	
			if(LevelSelection4.ZebraLevel == 4)
				PlayerPrefs.SetInt ("lv34",1);	


			//Hippo lock
			if(LevelSelection5.HippoLevel == 1)
				PlayerPrefs.SetInt ("lv41",1);	
			if(LevelSelection5.HippoLevel == 2)
				PlayerPrefs.SetInt ("lv42",1);	
			if(LevelSelection5.HippoLevel == 3)
				PlayerPrefs.SetInt ("lv43",1);	
			if(LevelSelection5.HippoLevel == 4)
				PlayerPrefs.SetInt ("lv44",1);	


		} 
		//completion of level if time over
		if (enemies.Length > 0 && TimeOver) 
		{
			

			// Running out of time with enemies alive counts as a fail. LevelTimeDisplay sets the
			// same flag when it reaches zero.
			lvlfailled = true;

		}
		

	}

	//ads before completion
	IEnumerator gamecomplete()
	{
		// This delay is in scaled time, so it is stretched or stopped by any time-scale change
		// made before it ends.
		yield return new WaitForSeconds (1.5f);
		// Freezing time stops the countdown and the game, but Update keeps running.
		Time.timeScale = 0;

		AdsManager.Instance.ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting.levelcomplete);
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft ();	
	}

	//ads before fail
	IEnumerator gamefail()
	{
		// Same timing as gamecomplete, but it shows the level-failed ad type.
		yield return new WaitForSeconds (1.5f);
		Time.timeScale = 0;

		AdsManager.Instance.ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting.levelFailed);
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft ();	
	}
	

	//next level
	public void next()
	{
		//play click sound
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);

		// Zeroing every category means no Awake block matches until a selection screen sets a
		// level again.
		LevelSelection1.StagLevel = 0;
		LevelSelection2.LionLevel = 0;
		LevelSelection3.ElephantLevel = 0;
		LevelSelection4.ZebraLevel = 0;
		LevelSelection5.HippoLevel = 0;
		Application.LoadLevel ("AnimalSelection2");


	}

	//resume after pause 
	public void resume()
	{
		//hide banners
		AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft ();	
		AdsManager.Instance.HideAdmobLargeBannerAtBottomRight ();	

		//play click sound
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);

		// Reverses Paused step by step, so the player, sound, pause button and time scale come
		// back together.
		player2.SetActive (true);
		Sound.SetActive (true);
		paused.SetActive (false);
		Pusebtn.SetActive (true);
		// Restarts the countdown, because WaitForSeconds inside LevelTimeDisplay advances only
		// with scaled time.
		Time.timeScale = 1;
	}

	//paused
	public void Paused()
	{
		//play click sound
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);


		pause = false;

		Sound.SetActive (false);
		paused.SetActive (true);
		Pusebtn.SetActive (false);
		player2.SetActive (false);
		// With time frozen, the countdown and the delayed clear both stop until resume sets the
		// scale back to 1.
		Time.timeScale = 0;

		AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft ();	

		AdsManager.Instance.ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting.Pause);
	}

	//restart level
	public void restart()
	{
		//play click sound
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);


		// Time.timeScale is global and persists across scene loads, so it is reset before
		// reloading.
		Time.timeScale = 1;
		// The static level numbers are left untouched, so the reloaded scene's Awake sets up the
		// same level again.
		Application.LoadLevel (Application.loadedLevel);
	}

	//level selection
	public void scene()
	{
		//play click sound
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);

		//back to level selection reset
		Application.LoadLevel ("Scenes");
		// Clears all five category numbers, in the same way as next and home.
		LevelSelection1.StagLevel = 0;
		LevelSelection2.LionLevel = 0;
		LevelSelection3.ElephantLevel = 0;
		LevelSelection4.ZebraLevel = 0;
		LevelSelection5.HippoLevel = 0;
		
		


	}

	//rate 
	public void rate()
	{
		//play click sound
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);


		// Opens the store listing for the game through the platform's URL handler.
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.hunter");
	}

	//main menu
	public void home()
	{
		//play click sound
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);

		//reset
		LevelSelection1.StagLevel = 0;
		LevelSelection2.LionLevel = 0;
		LevelSelection3.ElephantLevel = 0;
		LevelSelection4.ZebraLevel = 0;
		LevelSelection5.HippoLevel = 0;
		// Loads the scene at build index 0 after clearing the level numbers. The time scale is
		// restored because it is global and would otherwise stay frozen.
		Application.LoadLevel (0);
		Time.timeScale = 1;
	}

	/// <summary>
	/// Counts down once per second of scaled time, so it stops while Time.timeScale is 0 during
	/// pause, fail or clear. For 89 seconds left, minute is 1 and seconds are 89 - 60 = 29, shown
	/// as "01:29"; for 29 seconds left it shows "00:29". On reaching zero it sets TimeOver and,
	/// while enemies remain, lvlfailled, which Update turns into the fail panel.
	/// </summary>
	public IEnumerator LevelTimeDisplay(int time)
	{
		// Whole minutes at the start; the value drops by one each time the remaining seconds fall
		// below a multiple of 60.
		int minute = time / 60;
		// Each pass shows the remaining time and then waits one scaled second. A starting value of
		// 0 skips the loop and ends at once.
		while (time > 0)
		{
			time--;
			// A remainder of 59 right after the decrement means a minute boundary was just
			// crossed, for example 60 becoming 59 takes minute from 1 to 0.
			if (time % 60 == 59)
			{
				minute--;

			}
			// The leading "0" gives two-digit minutes only while minute is below 10. The longest
			// time set in Awake is 110 seconds, so minute is at most 1.
			if (time >= 60)
			{
				// time - (time / 60) * 60 is the seconds part. For 65 it is 5, which takes the
				// padded branch and shows "01:05".
				if (time - (time / 60) * 60 > 9)
				{
					TimeDisplay.text = "0" + minute + ":" + (time - (time / 60) * 60).ToString();
				}
				else
				{
					TimeDisplay.text = "0" + minute + ":0" + (time - (time / 60) * 60).ToString();
				}
			}
			else
			{
				// Below a minute the raw value is the seconds part, padded when it is a single
				// digit, so 7 shows as "00:07".
				if (time > 9)
				{
					TimeDisplay.text = "0" + minute + ":" + (time).ToString();
				}
				else
				{
					TimeDisplay.text = "0" + minute + ":0" + time.ToString();
				}
			}
			// A scaled wait, so a paused or ended level holds the displayed time.
			yield return new WaitForSeconds(1);
		}
		TimeDisplay.text = "00:00";
		TimeOver = true;
		// Uses the enemy array from the latest Update, so a level whose last enemy falls in the
		// final second still counts as cleared.
		if (enemies.Length > 0)
			lvlfailled = true;
		yield break;
	}

	//delay time
	IEnumerator wait()
	{
		// Three seconds of scaled time pass after the last enemy falls before clear is set and
		// Update shows the complete panel.
		yield return new WaitForSeconds (3f);
		clear = true;
	}
}
