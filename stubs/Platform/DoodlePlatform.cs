// Stand-in for the device platform plugin (ads, billing, toasts, rating, more games, notifications): one printed line per call.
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

    private static void Print(string call, object arg = null)
    {
        Console.WriteLine("[DoodlePlatform] " + call + (arg == null ? "" : ": " + arg));
    }

    public static void ShowAds() { Print("ShowAds"); }
    public static void HideAds() { Print("HideAds"); }
    public static void ShowExitAds() { Print("ShowExitAds"); }
    public static void HideExitAds() { Print("HideExitAds"); }

    /// <summary>No ad is ever loaded here, so none is showing or ready.</summary>
    public static bool IsFullScreenShowing() { Print("IsFullScreenShowing"); return false; }
    public static bool IsFullScreenSmallIsReady() { Print("IsFullScreenSmallIsReady"); return false; }
    public static bool IsFullScreenSmallIsShowing() { Print("IsFullScreenSmallIsShowing"); return false; }

    public static void ShowFeatureviewRect(int rect) { Print("ShowFeatureviewRect", rect); }
    public static void HideFeatureview() { Print("HideFeatureview"); }
    public static void ShowToast(string text) { Print("ShowToast", text); }
    public static void MoreGames() { Print("MoreGames"); }
    public static void Rate(string packageName) { Print("Rate", packageName); }

    /// <summary>Asks the store for the product; the store never answers here, so nothing is paid.</summary>
    public static void Purchase(int productIndex) { Print("Purchase", productIndex); }

    public static void GetTime() { Print("GetTime"); }
    public static void ClearNotification() { Print("ClearNotification"); }
}
