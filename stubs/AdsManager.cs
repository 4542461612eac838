// Stand-in for the ad networks' manager: no ad network is reached; each call prints which ad it would
// show or remove.
using System;

public class AdsManager
{
    public static readonly AdsManager Instance = new AdsManager();

    static void Ad(string what) => Console.WriteLine("ad: " + what);

    public void ShowInterstitial() => Ad("shows the interstitial");
    public void ShowAppLovin() => Ad("shows an AppLovin interstitial");
    public void ShowApLovinRewardedVideo() => Ad("shows an AppLovin rewarded video");
    public void ShowUnityAdmobApplovinStartapp() => Ad("shows a Unity, AdMob, AppLovin or StartApp interstitial");
    public void ShownativeaddsmallTopLeft() => Ad("shows the small native ad, top left");
    public void ShownativeaddsmallTopRight() => Ad("shows the small native ad, top right");
    public void ShownativeaddLargeTopLeft() => Ad("shows the large native ad, top left");
    public void ShownativeaddLargeTopRight() => Ad("shows the large native ad, top right");
    public void DestroyNativeSmallTopLeft() => Ad("removes the small native ad, top left");
    public void DestroyNativeSmallTopRight() => Ad("removes the small native ad, top right");
    public void DestroyNativeSmallTopCentre() => Ad("removes the small native ad, top centre");
    public void DestroyNativeLargeTopLeft() => Ad("removes the large native ad, top left");
    public void DestroyNativeLargeTopRight() => Ad("removes the large native ad, top right");
}
