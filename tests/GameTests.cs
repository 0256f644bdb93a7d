/*
 * Drives the game in-process through Game.Tap and reads back what Game prints, so each assertion
 * checks the text screen, the PlayerPrefs file or a script's static field. The constructor points
 * PlayerPrefs at a fresh temp file, captures standard output and error, zeroes the static level
 * choices and calls Game.Start, which also puts the time scale back to 1. Play is the one way taps
 * go in; Open and Level jump straight to a scene or into a level. Tests run one at a time because
 * the console, the environment variable and Engine's object list are shared static state.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the game as a player would, through the example's own scene table, with saved progress in
/// a file of the test's own.
/// </summary>
public class GameTests : IDisposable
{
	/// <summary>
	/// GetTempFileName creates the file empty, so every test starts with no saved keys (GetInt
	/// gives 0) unless it writes the file itself.
	/// </summary>
	readonly string prefs = Path.GetTempFileName();
	/// <summary>
	/// Play clears this before each call, so output.ToString() in a test holds only the latest
	/// Play's text, which is why each ad check follows the Play that shows the ad.
	/// </summary>
	readonly StringWriter output = new StringWriter();
	/// <summary>
	/// Never cleared, so it gathers every error line of the whole test, as the Exception check in
	/// the level-start theory needs.
	/// </summary>
	readonly StringWriter errors = new StringWriter();

	public GameTests()
	{
		// PlayerPrefs reads the variable on every call, so all saves from here on go to this
		// test's file.
		Environment.SetEnvironmentVariable("PLAYERPREFS", prefs);
		Console.SetOut(output);
		Console.SetError(errors);
		// These statics outlive a test; zeroing them keeps a level chosen in one test from
		// reaching the next.
		LevelSelection1.StagLevel = LevelSelection2.LionLevel = LevelSelection3.ElephantLevel = LevelSelection4.ZebraLevel = LevelSelection5.HippoLevel = 0;
		// Start sets Time.timeScale back to 1, which matters after tests that leave a level with
		// the scale at 0, and leaves the game on the splash scene.
		Game.Start();
	}

	public void Dispose()
	{
		File.Delete(prefs);
	}

	/// <summary>Taps the lines and returns the screen after the last one.</summary>
	string Play(params string[] lines)
	{
		// Clearing first makes the returned text, and output, cover only this call.
		output.GetStringBuilder().Clear();
		foreach (string line in lines)
		{
			Game.Tap(line);
		}
		string all = output.ToString();
		// Every Tap ends by printing a screen that opens with "scene: ", so the last such index
		// starts the final screen; with no lines nothing is printed, LastIndexOf gives -1 and
		// Substring throws.
		return all.Substring(all.LastIndexOf("scene: "));
	}

	string Open(string scene)
	{
		// Loads the scene by its table index, skipping the splash and menus; a name not in the
		// table gives -1 and the load throws. The 0.1 s wait is 6 frames, enough for Start and the
		// first Updates before the screen is read.
		Engine.Load(Array.FindIndex(Scenes.Table, s => s.name == scene));
		return Play("wait 0.1");
	}

	/// <summary>Chooses a level in a picker and plays until "lv-2" has run its first frame.</summary>
	string Level(int picker, string button)
	{
		// The picker loads lv-2 five seconds after a level button, so the 5 s wait lands in the
		// gameplay scene; 0.02 s is 1.2 frames, which rounds to 1, leaving the level exactly one
		// Start and Update in.
		Open("lvlselection " + picker);
		Play("LevelSelection" + picker + " " + button, "wait 5");
		return Play("wait 0.02");
	}

	static bool Shows(string screen, string name)
	{
		// Only the shown line is read: the 7 characters drop "shown: " and names must match whole,
		// so "lv1" does not match "lv1_stag" and the Text lines below cannot count.
		return screen.Split('\n').First(line => line.StartsWith("shown: ")).Substring(7).Split(", ").Contains(name);
	}

	static Vector3 Place(string name)
	{
		// Game.Find falls back to a hidden object, so this also reads inactive objects; a
		// destroyed name gives null and throws.
		return Game.Find(name).transform.position;
	}

	[Fact]
	public void SplashMovesOnAfterSevenSecondsAndNotBefore()
	{
		// 6.9 s is 414 frames and 0.1 s six more, so the splash leaves after frame 414 but by
		// frame 420.
		Assert.Contains("scene: Loading", Play("wait 6.9"));
		Assert.Contains("scene: Startmenu", Play("wait 0.1"));
	}

	[Fact]
	public void StartMenuReachesGunSelection()
	{
		Assert.Contains("scene: Gun selection", Play("wait 7", "StartMenu Play", "wait 0.1"));
	}

	[Fact]
	public void GunShopShowsSavedCashAndTheLocksOfThePanelShown()
	{
		// One key=value per line, the format PlayerPrefs reads; writing it before Open sets the
		// save the scene finds on its first frames.
		File.WriteAllText(prefs, "Totalcash=1500\nBgun=1\n");
		string screen = Open("Gun selection");
		Assert.Contains("Totalcashtext: 1500", screen);
		Assert.True(Shows(screen, "Locksniper") && Shows(screen, "Buybtn"));
		// The panels carry no script, so Click falls through to GameObject.SetActive(bool); with
		// Bgun=1 saved, the bow panel must come up without its lock or the buy button.
		screen = Play("SniperRifelpanel SetActive false", "Bow2Panel SetActive true", "wait 0.1");
		Assert.False(Shows(screen, "Lockbow") || Shows(screen, "Buybtn"));
	}

	[Fact]
	public void BuyingTheSniperTakes2000OnlyWhenThePlayerHasIt()
	{
		File.WriteAllText(prefs, "Totalcash=1999\n");
		Open("Gun selection");
		// 1999 is one short of the 2000 price, so the refusal panel shows and the saved cash is
		// untouched.
		Assert.True(Shows(Play("GunSeletion BuySniper"), "UnabletoBuyPanel"));
		Assert.Equal(1999, PlayerPrefs.GetInt("Totalcash"));
		Assert.False(Shows(Play("GunSeletion backToPanel"), "UnabletoBuyPanel"));
		Assert.Contains("ad: ShowLevelPauseCompleteQuitAds LevelSelectionBack", output.ToString());

		// PlayerPrefs rereads the file on each call, so rewriting it mid-scene changes the cash
		// the next purchase sees.
		File.WriteAllText(prefs, "Totalcash=2500\n");
		Assert.True(Shows(Play("GunSeletion BuySniper"), "sucessfullbuy"));
		string screen = Play("wait 0.1");
		// 2500 − 2000 = 500, shown once the scene's next frames have run.
		Assert.Contains("Totalcashtext: 500", screen);
		Assert.False(Shows(screen, "Locksniper") || Shows(screen, "Buybtn"));
		Assert.False(Shows(Play("wait 2"), "sucessfullbuy"));
		// A second tap on the owned sniper must not charge again: the saved cash stays 500.
		Play("GunSeletion BuySniper");
		Assert.Equal(500, PlayerPrefs.GetInt("Totalcash"));

		// A second run of the game finds what was bought.
		Game.Start();
		// Game.Start reloaded scene 0 while the prefs file stays, as a restart would; going
		// through the start menu must show the purchase kept.
		screen = Play("wait 7", "StartMenu Play", "wait 0.1");
		Assert.Contains("Totalcashtext: 500", screen);
		Assert.False(Shows(screen, "Locksniper"));
	}

	[Fact]
	public void BuyingTheBowSavesBgun()
	{
		File.WriteAllText(prefs, "Totalcash=2000\n");
		Open("Gun selection");
		// Only cash is saved here, so the bow panel shows its lock and buy button; buying spends
		// all 2000.
		string screen = Play("SniperRifelpanel SetActive false", "Bow2Panel SetActive true", "wait 0.1");
		Assert.True(Shows(screen, "Lockbow") && Shows(screen, "Buybtn"));
		Play("GunSeletion BuyBow");
		screen = Play("wait 0.1");
		Assert.Equal(1, PlayerPrefs.GetInt("Bgun"));
		Assert.Contains("Totalcashtext: 0", screen);
		Assert.False(Shows(screen, "Lockbow") || Shows(screen, "Buybtn"));
		// Buying the bow sets only Bgun; the gun key, never written, still reads 0.
		Assert.Equal(0, PlayerPrefs.GetInt("gun"));
	}

	[Fact]
	public void ChoosingAGunSetsCounterAndLoadsTheAnimalPicker()
	{
		// select1 to select3 each store their number in the static counter and open the animal
		// picker.
		for (int gun = 1; gun <= 3; gun++)
		{
			Open("Gun selection");
			Assert.Contains("scene: AnimalSelection2", Play("GunSeletion select" + gun, "wait 0.1"));
			Assert.Equal(gun, GunSeletion.counter);
		}
	}

	[Fact]
	public void GunShopBackShowsItsAdThenTheStartMenu()
	{
		Open("Gun selection");
		Assert.Contains("scene: Startmenu", Play("GunSeletion Back", "wait 0.1"));
		// StartsWith: the ad line comes before the first screen this Play prints, so Back prints
		// it in the tap itself.
		Assert.StartsWith("ad: ShowLevelPauseCompleteQuitAds LevelSelectionBack", output.ToString());
	}

	[Fact]
	public void AnimalPickerLoadsEachKindsLevelPickerAndGoesBack()
	{
		// The button methods are named Loin and Hippo, unlike the kind names the Scenes table
		// gives the prefabs.
		string[] animals = { "stag", "Loin", "Elephant", "Zebra", "Hippo" };
		for (int kind = 1; kind <= 5; kind++)
		{
			Open("AnimalSelection2");
			Assert.Contains("scene: lvlselection " + kind, Play("AnimalSelection " + animals[kind - 1], "wait 0.1"));
		}
		Open("AnimalSelection2");
		Assert.Contains("scene: Gun selection", Play("AnimalSelection Back", "wait 0.1"));
		Assert.Contains("ad: ShowLevelPauseCompleteQuitAds LevelSelectionBack", output.ToString());
	}

	/// <summary>
	/// Each row saves one kind's key as cleared and expects that kind's second level unlocked; only
	/// the Lion's second-level button has a kind suffix, and choice names the picker's static that
	/// must then hold 2.
	/// </summary>
	[Theory]
	[InlineData(1, "lv1", "lv2", "StagLevel")]
	[InlineData(2, "lv11", "lv2_Lion", "LionLevel")]
	[InlineData(3, "lv21", "lv2", "ElephantLevel")]
	[InlineData(4, "lv31", "lv2", "ZebraLevel")]
	[InlineData(5, "lv41", "lv2", "HippoLevel")]
	public void LevelPickerUnlocksFromTheSaveAndLoadsTheChosenLevelAfterFiveSeconds(int picker, string cleared, string button, string choice)
	{
		File.WriteAllText(prefs, cleared + "=1\n");
		string script = "LevelSelection" + picker;
		string screen = Open("lvlselection " + picker);
		// With that key saved, l2's lock is hidden while l3's still shows.
		Assert.False(Shows(screen, "l2"));
		Assert.True(Shows(screen, "l3"));
		Assert.True(Shows(Play(script + " " + button), "loading"));
		Assert.Contains("ad: ShowAdmobInterstitial", output.ToString());
		Assert.Equal(2, typeof(LevelSelection1).Assembly.GetType(script).GetField(choice).GetValue(null));
		// The load waits five seconds: still in the picker at 4.9 s, in lv-2 at 5 s.
		Assert.Contains("scene: lvlselection " + picker, Play("wait 4.9"));
		Assert.Contains("scene: lv-2", Play("wait 0.1"));

		Open("lvlselection " + picker);
		Assert.Contains("scene: AnimalSelection2", Play(script + " back", "wait 0.1"));
		Assert.Contains("ad: ShowLevelPauseCompleteQuitAds LevelSelectionBack", output.ToString());
	}

	[Fact]
	public void EscapeLeavesEveryLevelPickerButTheStagOne()
	{
		for (int picker = 1; picker <= 5; picker++)
		{
			Open("lvlselection " + picker);
			// Escape is held for one frame only, as Engine clears it after the frame; only the
			// stag picker stays put.
			Assert.Contains(picker == 1 ? "scene: lvlselection 1" : "scene: AnimalSelection2", Play("key Escape"));
		}
	}

	/// <summary>
	/// Per kind: the level holder shown, the timer after one frame, and the player's x and yaw in
	/// degrees, both checked to 0.01.
	/// </summary>
	[Theory]
	[InlineData(1, "lv1", "lv1_stag", "00:29", 2029.63f, 50f)]
	[InlineData(2, "lv1_Lion", "lv1_loin", "00:29", 1664.69f, 70f)]
	[InlineData(3, "lv1", "lv1_Elephant", "00:24", 1848.94f, 50f)]
	[InlineData(4, "lv1", "lv1_Zebra", "00:24", 555.5f, 35.918f)]
	[InlineData(5, "lv1", "lv1_HIPPOPOTAMUS", "00:29", 224.3f, 70.01f)]
	public void LevelStartPlacesThePlayerAndShowsTheLevel(int picker, string button, string level, string time, float x, float yaw)
	{
		string screen = Level(picker, button);
		Assert.True(Shows(screen, level));
		// Every kind's first level has one enemy in the Levels table of Scenes; the two spaces
		// before the slash are part of the expected text.
		Assert.Contains("remaining_enemy: 1  / 1", screen);
		Assert.Contains("TimeDisplay: " + time, screen);
		Assert.Equal(x, Place("player2").x, 0.01);
		Assert.Equal(yaw, Game.Find("player2").transform.rotation.eulerAngles.y, 0.01);
		// errors spans the whole test, so no script may have thrown since the constructor.
		Assert.DoesNotContain("Exception", errors.ToString());
	}

	[Fact]
	public void TheTimerDropsAMinuteOnlyBelowSixtySeconds()
	{
		// Stag level 5 starts at 01:29; after 29 s it reads 01:00 and only one second later drops
		// to 00:59.
		Assert.Contains("TimeDisplay: 01:29", Level(1, "lv5"));
		Assert.Contains("TimeDisplay: 01:00", Play("wait 29"));
		Assert.Contains("TimeDisplay: 00:59", Play("wait 1"));
	}

	[Fact]
	public void ClearingALevelPaysOnceSavesItsUnlockAndFreezes()
	{
		File.WriteAllText(prefs, "Totalcash=100\n");
		Level(1, "lv1");
		// Destroying the single stag clone clears the level, but the cleared panel waits: hidden
		// after 3 s, shown after 3.1 s.
		Assert.False(Shows(Play("destroy stag(Clone)", "wait 3"), "cleared"));
		string screen = Play("wait 0.1");
		Assert.True(Shows(screen, "cleared"));
		// With 100 saved, the panel shows 200 and the saved total ends at 100 + 200 = 300, staying
		// there through the later frames.
		Assert.Contains("Gameplaycash: 200", screen);
		Assert.Equal(1, PlayerPrefs.GetInt("lv1"));
		Assert.Equal(1f, Time.timeScale);
		// The scale is still 1 when the panel appears and is 0 within 1.4 s more; at 0,
		// Time.deltaTime is 0, so later waits run frames without moving time on.
		Play("wait 1.4");
		Assert.Equal(0f, Time.timeScale);
		Assert.Contains("ad: ShowLevelPauseCompleteQuitAds levelcomplete", output.ToString());
		Play("wait 2");
		Assert.Equal(300, PlayerPrefs.GetInt("Totalcash"));

		Play("Gamecontroller2 next");
		Level(5, "lv4");
		// Hippo level 4 spawns four enemies (4/2 in the Levels table), and its key lv44 stays 0
		// until the fourth is destroyed; each destroy removes the first clone Game.Find returns.
		Play("destroy HIPPOPOTAMUS(Clone)", "destroy HIPPOPOTAMUS(Clone)", "destroy HIPPOPOTAMUS(Clone)");
		Assert.Equal(0, PlayerPrefs.GetInt("lv44"));
		Play("destroy HIPPOPOTAMUS(Clone)", "wait 0.1");
		Assert.Equal(1, PlayerPrefs.GetInt("lv44"));
	}

	[Fact]
	public void RunningOutOfTimeFailsTheLevel()
	{
		Level(1, "lv1");
		// After 29 s the timer reads 00:00; 1.1 s later the level has failed with the player
		// hidden, and 1.5 s after that the scale is 0.
		Assert.Contains("TimeDisplay: 00:00", Play("wait 29"));
		string screen = Play("wait 1.1");
		Assert.True(Shows(screen, "failed"));
		Assert.False(Shows(screen, "player2"));
		Play("wait 1.5");
		Assert.Equal(0f, Time.timeScale);
		Assert.Contains("ad: ShowLevelPauseCompleteQuitAds levelFailed", output.ToString());

		// A kill late in the countdown still clears, though the timer runs out during the 3.1 s
		// wait for the panel.
		Level(1, "lv1");
		screen = Play("wait 28", "destroy stag(Clone)", "wait 3.1");
		Assert.True(Shows(screen, "cleared"));
		Assert.False(Shows(screen, "failed"));
	}

	[Fact]
	public void LosingAFriendFailsOnlyTheLevelsThatKeepThem()
	{
		Level(1, "lv1");
		// Stag level 1 lets a friend die; level 6 fails as soon as one is destroyed.
		Assert.False(Shows(Play("destroy Friend", "wait 0.1"), "failed"));
		Level(1, "lv6");
		Assert.True(Shows(Play("destroy Friend", "wait 0.1"), "failed"));
	}

	[Fact]
	public void PauseFreezesTheLevelAndResumeGoesOn()
	{
		Level(1, "lv1");
		// Paused shows the pause panel and hides the player; two seconds later the timer still
		// reads 00:29.
		string screen = Play("Gamecontroller2 Paused", "wait 2");
		Assert.True(Shows(screen, "paused"));
		Assert.False(Shows(screen, "player2"));
		Assert.Contains("TimeDisplay: 00:29", screen);
		Assert.Contains("ad: ShowLevelPauseCompleteQuitAds Pause", output.ToString());
		// Resume hides the panel and brings the player back, and one second later the timer is at
		// 00:28.
		screen = Play("Gamecontroller2 resume", "wait 1");
		Assert.False(Shows(screen, "paused"));
		Assert.True(Shows(screen, "player2"));
		Assert.Contains("TimeDisplay: 00:28", screen);
	}

	[Fact]
	public void EndButtonsLoadTheirScenes()
	{
		Level(1, "lv1");
		// Restart reloads the same level: its holder shows again and the timer is back at 00:29.
		string screen = Play("wait 2", "Gamecontroller2 restart", "wait 0.1");
		Assert.Contains("TimeDisplay: 00:29", screen);
		Assert.True(Shows(screen, "lv1_stag"));
		// next opens the animal picker and sets the stag choice back to 0.
		Assert.Contains("scene: AnimalSelection2", Play("Gamecontroller2 next", "wait 0.1"));
		Assert.Equal(0, LevelSelection1.StagLevel);
		Level(1, "lv1");
		// The table's "Scenes" entry builds AnimalSelection, so the first shown object is that
		// script's.
		Assert.Contains("scene: Scenes\nshown: AnimalSelection", Play("Gamecontroller2 scene", "wait 0.1"));
		Level(1, "lv1");
		Assert.Contains("scene: Loading", Play("Gamecontroller2 home", "wait 0.1"));
		Level(1, "lv1");
		Play("Gamecontroller2 rate");
		// rate only prints the URL it opens, ahead of the screen.
		Assert.StartsWith("open: https://", output.ToString());
	}

	[Fact]
	public void EnemiesWalkToThePlayerFacingHimAndStopNearHim()
	{
		Level(1, "lv1");
		float start = Vector3.Distance(Place("stag(Clone)"), Place("player2"));
		Play("wait 1");
		Vector3 way = Place("player2") - Place("stag(Clone)");
		// 1 s is 60 frames and the stag ends 10 units nearer, so it walks at 10 units a second.
		Assert.Equal(start - 10, Vector3.Distance(Place("stag(Clone)"), Place("player2")), 0.01);
		// Yaw toward the player is atan2(x, z) in degrees under the y-up, z-forward convention,
		// checked within 0.1.
		Assert.Equal(Math.Atan2(way.x, way.z) * 180 / Math.PI, Game.Find("stag(Clone)").transform.rotation.eulerAngles.y, 0.1);
		Play("wait 6");
		Vector3 near = Place("stag(Clone)");
		// After 6 more seconds it stands between 0.8 and 1 unit from the player, and a further
		// second does not move it.
		Assert.InRange(Vector3.Distance(near, Place("player2")), 0.8f, 1f);
		Play("wait 1");
		Assert.Equal(near, Place("stag(Clone)"));
	}

	[Fact]
	public void SpawnerOnStagAndDestroyDoTheirPartsOnTime()
	{
		Level(1, "lv1");
		// The clone starts exactly where its spawner stands.
		Assert.Equal(Place("GenerateAnimal"), Place("stag(Clone)"));
		// The Destroy object is still there 4.9 s after the level's first frame and gone 0.1 s
		// later; Stag1 shows another five seconds on.
		Assert.True(Shows(Play("wait 4.9"), "Destroy"));
		Assert.False(Shows(Play("wait 0.1"), "Destroy"));
		Assert.False(Shows(Play("wait 4.9"), "Stag1"));
		Assert.True(Shows(Play("wait 0.1"), "Stag1"));
	}
}
