/*
 * A Unity component forwards a game's ad requests to an Android Java plugin class through Unity's
 * AndroidJavaClass interop. The first component to run Awake builds a second object that holds
 * copies of its inspector values, stores it in a static field and has it initialize the Java
 * library with the current activity, API key and debug flag. The public static methods log their
 * call and then forward to that stored object. That object opens the Java class again on every
 * call (and usually the current Unity activity too) and invokes a static Java method by name.
 * Awake must therefore run before any static method is called, because each one dereferences the
 * stored object.
 */
using UnityEngine;
 
public class NxusPublisherSDK : MonoBehaviour {	

    /// <summary>
    /// Shared by every component of this type and set once in Awake. Nothing in this class clears
    /// it, so the first settings stay in force for the rest of the run.
    /// </summary>
    private static NxusPublisherSDK instance = null;
    /// <summary>
    /// This and apiKey are read in Awake and copied into the stored object, so changing them on the
    /// component afterwards does not affect calls already routed through the static methods.
    /// </summary>
    public bool debuggingEnabled = true;
    public string apiKey = "{Your API key here}";

    public NxusPublisherSDK() {}

    /// <summary>
    /// Used only by Awake to carry the component's settings into the stored object that all the
    /// static methods use.
    /// </summary>
    NxusPublisherSDK(bool debuggingEnabled, string apiKey) {
        this.debuggingEnabled = debuggingEnabled;
        this.apiKey = apiKey;
    }

    void Awake(){
        Debug.Log("NxusPublisherSDK Awake");
        Debug.Log("Awake - debuggingEnabled: " + this.debuggingEnabled);
        // Logs only whether a key is present, so the key itself never reaches the log.
        Debug.Log("Awake - apiKey: " + (string.IsNullOrEmpty(this.apiKey) ? "<empty>" : "<set>"));

        // Casting to object compares the raw reference and skips Unity's overloaded == for its
        // objects. Only the first Awake initializes the library, and values on any later component
        // are ignored.
        if ((object)instance == null) {
            instance = new NxusPublisherSDK(this.debuggingEnabled, this.apiKey);
            instance.nxusPublisherSdkInitializeLibrary();
        }
    }

    public static void showBanner(string placementId) {
        Debug.Log("NxusPublisherSDK showBanner - placementId: " + placementId);
        instance.nxusPublisherSdkShowBanner(placementId);
    }

    /// <summary>
    /// The bool is passed through unchanged, so the Java side decides whether the interstitial is
    /// shown once it finishes loading.
    /// </summary>
    public static void loadInterstitial(string placementId, bool showInterstitialAfterLoaded) {
        Debug.Log("NxusPublisherSDK loadInterstitial - placementId: " + placementId);
        instance.nxusPublisherSdkLoadInterstitial(placementId, showInterstitialAfterLoaded);
    }

    /// <summary>
    /// autoCloseInSeconds is forwarded as a Java int with no range check here.
    /// </summary>
    public static void loadAutoCloseInterstitial(string placementId, int autoCloseInSeconds, bool showInterstitialAfterLoaded) {
        Debug.Log("NxusPublisherSDK loadAutoCloseInterstitial - placementId: " + placementId);
        instance.nxusPublisherSdkLoadAutoCloseInterstitial(placementId, autoCloseInSeconds, showInterstitialAfterLoaded);
    }

    public static void loadAppWall(string placementId, bool showAppWallAfterLoaded) {
        Debug.Log("NxusPublisherSDK loadAppWall - placementId: " + placementId);
        instance.nxusPublisherSdkLoadAppWall(placementId, showAppWallAfterLoaded);
    }

    /// <summary>
    /// Returns the Java side's answer synchronously, so it reflects load state only at the moment
    /// of the call.
    /// </summary>
    public static bool isInterstitialLoaded(string placementId) {
        Debug.Log("NxusPublisherSDK isInterstitialLoaded - placementId: " + placementId);
        return instance.nxusPublisherSdkIsInterstitialLoaded(placementId);
    }

    public static bool isAppWallLoaded(string placementId) {
        Debug.Log("NxusPublisherSDK isAppWallLoaded - placementId: " + placementId);
        return instance.nxusPublisherSdkIsAppWallLoaded(placementId);
    }

    public static void showInterstitial(string placementId) {
        Debug.Log("NxusPublisherSDK showInterstitial - placementId: " + placementId);
        instance.nxusPublisherSdkShowInterstitial(placementId);
    }

    public static void showAppWall(string placementId) {
        Debug.Log("NxusPublisherSDK showAppWall - placementId: " + placementId);
        instance.nxusPublisherSdkShowAppWall(placementId);
    }

    public static void setAppWallConfiguration(string backgroundColor, string downloadButtonColor, string appWallTitle) {
        Debug.Log("NxusPublisherSDK setAppWallConfiguration");
        instance.nxusPublisherSdkSetAppWallConfiguration(backgroundColor, downloadButtonColor, appWallTitle);
    }

    /// <summary>
    /// The Java classes are looked up by fully qualified name at call time, so this works only in
    /// an Android player that bundles the plugin.
    /// </summary>
    public void nxusPublisherSdkInitializeLibrary() {
        Debug.Log("NxusPublisherSDK instance == null. Initializing...");
        AndroidJavaClass pluginClass = new AndroidJavaClass("com.nxus.publisher.Publisher");
        AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        // The running Unity activity is read from UnityPlayer's static currentActivity field and
        // passed to Java as the context for the SDK.
        AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
        // Arguments are matched to the Java method by name, count and type, so their order here
        // must agree with the plugin's static signature.
        pluginClass.CallStatic("initializeForUnityWithApiKey", activity, this.apiKey, this.debuggingEnabled);
    }

    public void nxusPublisherSdkShowBanner(string placementId) {
        Debug.Log("NxusPublisherSDK - show banner - placementId: " + placementId);
        AndroidJavaClass pluginClass = new AndroidJavaClass("com.nxus.publisher.Publisher");
        AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
        // The banner goes through the Java method unityLoadBanner, so this one call both loads and
        // shows it from the caller's point of view.
        pluginClass.CallStatic("unityLoadBanner", activity, placementId);
    }

    public void nxusPublisherSdkLoadInterstitial(string placementId, bool showInterstitialAfterLoaded) {
        Debug.Log("NxusPublisherSDK - load interstitial - placementId: " + placementId);
        AndroidJavaClass pluginClass = new AndroidJavaClass("com.nxus.publisher.Publisher");
        AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
        pluginClass.CallStatic("unityLoadInterstitial", activity, placementId, showInterstitialAfterLoaded);
    }

    public void nxusPublisherSdkLoadAutoCloseInterstitial(string placementId, int autoCloseInSeconds, bool showInterstitialAfterLoaded) {
        Debug.Log("NxusPublisherSDK - load auto close interstitial - placementId: " + placementId);
        AndroidJavaClass pluginClass = new AndroidJavaClass("com.nxus.publisher.Publisher");
        AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
        pluginClass.CallStatic("unityLoadAutoCloseInterstitial", activity, placementId, autoCloseInSeconds, showInterstitialAfterLoaded);
    }

    public void nxusPublisherSdkLoadAppWall(string placementId, bool showAppWallAfterLoaded) {
        Debug.Log("NxusPublisherSDK - load app wall - placementId: " + placementId);
        AndroidJavaClass pluginClass = new AndroidJavaClass("com.nxus.publisher.Publisher");
        AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
        pluginClass.CallStatic("unityLoadAppWall", activity, placementId, showAppWallAfterLoaded);
    }

    public bool nxusPublisherSdkIsInterstitialLoaded(string placementId) {
        Debug.Log("NxusPublisherSDK - isInterstitialLoaded - placementId: " + placementId);
        AndroidJavaClass pluginClass = new AndroidJavaClass("com.nxus.publisher.Publisher");
        // Unlike the load and show calls, this query passes only the placement id and no activity.
        var result = pluginClass.CallStatic<bool>("isInterstitialLoaded", placementId);
        Debug.Log("isInterstitialLoaded: " + result);
        return result;
    }

    public bool nxusPublisherSdkIsAppWallLoaded(string placementId) {
        Debug.Log("NxusPublisherSDK - isAppWallLoaded - placementId: " + placementId);
        AndroidJavaClass pluginClass = new AndroidJavaClass("com.nxus.publisher.Publisher");
        var result = pluginClass.CallStatic<bool>("isAppWallLoaded", placementId);
        Debug.Log("isAppWallLoaded: " + result);
        return result;
    }

    public void nxusPublisherSdkShowInterstitial(string placementId) {
        Debug.Log("NxusPublisherSDK - showInterstitial - placementId: " + placementId);
        AndroidJavaClass pluginClass = new AndroidJavaClass("com.nxus.publisher.Publisher");
        AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
        pluginClass.CallStatic("showInterstitial", activity, placementId);
    }

    public void nxusPublisherSdkShowAppWall(string placementId) {
        Debug.Log("NxusPublisherSDK - showAppWall - placementId: " + placementId);
        AndroidJavaClass pluginClass = new AndroidJavaClass("com.nxus.publisher.Publisher");
        AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
        // The third argument is always false here, so callers cannot choose it through
        // showAppWall.
        pluginClass.CallStatic("showAppWall", activity, placementId, false);
    }

    public void nxusPublisherSdkSetAppWallConfiguration(string backgroundColor, string downloadButtonColor, string appWallTitle) {
        Debug.Log("NxusPublisherSDK setAppWallConfiguration");
        AndroidJavaClass pluginClass = new AndroidJavaClass("com.nxus.publisher.Publisher");
        // The colour and title strings go to Java as given, with no activity and no format check
        // on this side.
        pluginClass.CallStatic("unitySetAppWallConfiguration", backgroundColor, downloadButtonColor, appWallTitle);
    }	
}
