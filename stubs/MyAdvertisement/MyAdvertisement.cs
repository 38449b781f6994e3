// A stand-in for the game's ad plug-in: there is no ad network here, so no ad is ever ready or shown.
using UnityEngine;

public class MyAdvertisement
{
    public static bool isAd() { return false; }

    public static void ShowFullNormal() { }

    public static void ExitGame() { Application.Quit(); }
}
