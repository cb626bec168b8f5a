// A plain stand-in for the Nxus ad library's Java class: it calls no server, keeps which ads are loaded and writes each ad it shows.
using System.Collections.Generic;
using UnityEngine;

namespace com.nxus.publisher
{
    public static class Publisher
    {
        static readonly Dictionary<string, string> interstitials = new Dictionary<string, string>();
        static readonly Dictionary<string, string> appWalls = new Dictionary<string, string>();
        static string appWallConfiguration = "no configuration";

        public static void initializeForUnityWithApiKey(AndroidJavaObject activity, string apiKey, bool debuggingEnabled)
        {
            Debug.Log("Publisher: initialized, debugging " + debuggingEnabled);
        }

        public static void unityLoadBanner(AndroidJavaObject activity, string placementId)
        {
            Debug.Log("Publisher: shows banner " + placementId);
        }

        public static void unityLoadInterstitial(AndroidJavaObject activity, string placementId, bool showInterstitialAfterLoaded)
        {
            Load(interstitials, placementId, "interstitial " + placementId, showInterstitialAfterLoaded);
        }

        public static void unityLoadAutoCloseInterstitial(AndroidJavaObject activity, string placementId, int autoCloseInSeconds, bool showInterstitialAfterLoaded)
        {
            Load(interstitials, placementId, "interstitial " + placementId + ", closing after " + autoCloseInSeconds + " s", showInterstitialAfterLoaded);
        }

        public static void unityLoadAppWall(AndroidJavaObject activity, string placementId, bool showAppWallAfterLoaded)
        {
            Load(appWalls, placementId, "app wall " + placementId, showAppWallAfterLoaded);
        }

        public static bool isInterstitialLoaded(string placementId)
        {
            return interstitials.ContainsKey(placementId);
        }

        public static bool isAppWallLoaded(string placementId)
        {
            return appWalls.ContainsKey(placementId);
        }

        public static void showInterstitial(AndroidJavaObject activity, string placementId)
        {
            Show(interstitials, placementId);
        }

        public static void showAppWall(AndroidJavaObject activity, string placementId, bool flag)
        {
            Show(appWalls, placementId);
        }

        public static void unitySetAppWallConfiguration(string backgroundColor, string downloadButtonColor, string appWallTitle)
        {
            appWallConfiguration = "'" + appWallTitle + "', background " + backgroundColor + ", download button " + downloadButtonColor;
        }

        static void Load(Dictionary<string, string> ads, string placementId, string ad, bool showAfterLoaded)
        {
            ads[placementId] = ad;
            if (showAfterLoaded)
            {
                Show(ads, placementId);
            }
        }

        static void Show(Dictionary<string, string> ads, string placementId)
        {
            if (ads.Remove(placementId, out string ad))
            {
                Debug.Log("Publisher: shows " + ad + (ads == appWalls ? " (" + appWallConfiguration + ")" : ""));
            }
        }
    }
}
