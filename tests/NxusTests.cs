/*
 * Checks through NxusPublisherSDK that an interstitial or app wall reports loaded only between a
 * load without immediate show and its showing.
 */
using Xunit;

public class NxusTests
{
    public NxusTests()
    {
        Program.Send("Awake", new NxusPublisherSDK { apiKey = "test-key" });
    }

    [Fact]
    public void AnInterstitialStaysLoadedUntilItIsShown()
    {
        string id = "test-interstitial";
        Assert.False(NxusPublisherSDK.isInterstitialLoaded(id));
        NxusPublisherSDK.loadInterstitial(id, false);
        Assert.True(NxusPublisherSDK.isInterstitialLoaded(id));
        NxusPublisherSDK.showInterstitial(id);
        Assert.False(NxusPublisherSDK.isInterstitialLoaded(id));
        // Loading with the show flag set shows the ad at once, so it no longer counts as loaded
        // afterwards; the same holds for the auto-close variant.
        NxusPublisherSDK.loadInterstitial(id, true);
        Assert.False(NxusPublisherSDK.isInterstitialLoaded(id));
        NxusPublisherSDK.loadAutoCloseInterstitial(id, 3, true);
        Assert.False(NxusPublisherSDK.isInterstitialLoaded(id));
    }

    [Fact]
    public void AnAppWallStaysLoadedUntilItIsShown()
    {
        string id = "test-wall";
        Assert.False(NxusPublisherSDK.isAppWallLoaded(id));
        NxusPublisherSDK.loadAppWall(id, false);
        Assert.True(NxusPublisherSDK.isAppWallLoaded(id));
        NxusPublisherSDK.showAppWall(id);
        Assert.False(NxusPublisherSDK.isAppWallLoaded(id));
        NxusPublisherSDK.loadAppWall(id, true);
        Assert.False(NxusPublisherSDK.isAppWallLoaded(id));
    }
}
