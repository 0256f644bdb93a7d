// Stand-in for the game's missing ad manager, not an ad service: each call prints one line that
// names it, and no ad is shown.
using System;
using System.Runtime.CompilerServices;

public enum AdsTypeAndDefaultSetting
{
	LevelSelectionBack,
	levelcomplete,
	levelFailed,
	Pause
}

public class AdsManager
{
	static readonly AdsManager instance = new AdsManager();

	public static AdsManager Instance
	{
		get { return instance; }
	}

	static void Say(string detail = "", [CallerMemberName] string call = "")
	{
		Console.WriteLine(("ad: " + call + " " + detail).TrimEnd());
	}

	public void ShowAdmobInterstitial() { Say(); }
	public void ShowAdmobSmallBannerTopLeft() { Say(); }
	public void ShowAdmobLergeBannerAtBottomRight_As_Small() { Say(); }
	public void ShowAdmobLargeBannerAtBottomLeft() { Say(); }
	public void ShowAdmobLargeBannerAtBottomRight() { Say(); }
	public void HideAdmobLargeBannerAtBottomLeft() { Say(); }
	public void HideAdmobLargeBannerAtBottomRight() { Say(); }

	public void ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting type)
	{
		Say(type.ToString());
	}
}
