using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public static class DoodlePlatform
{
    public const int LAND_BOTTOM = 1;
    public const int LAND_BOTTOM_LEFT = 2;
    public static void ShowAds() { throw new NotImplementedException(); }
    public static void HideAds() { throw new NotImplementedException(); }
    public static void ShowExitAds() { throw new NotImplementedException(); }
    public static void HideExitAds() { throw new NotImplementedException(); }
    public static bool IsFullScreenShowing() { throw new NotImplementedException(); }
    public static bool IsFullScreenSmallIsReady() { throw new NotImplementedException(); }
    public static bool IsFullScreenSmallIsShowing() { throw new NotImplementedException(); }
    public static void ShowFeatureviewRect(int rect) { throw new NotImplementedException(); }
    public static void HideFeatureview() { throw new NotImplementedException(); }
    public static void ShowToast(string text) { throw new NotImplementedException(); }
    public static void MoreGames() { throw new NotImplementedException(); }
    public static void Rate(string packageName) { throw new NotImplementedException(); }
    public static void Purchase(int productIndex) { throw new NotImplementedException(); }
    public static void GetTime() { throw new NotImplementedException(); }
    public static void ClearNotification() { throw new NotImplementedException(); }
}
