/*
 * Plays the engine's part by hand so the example scripts can run as a console program: it creates
 * behaviours, sends them Awake, Start and Update by name, and after each Update advances every
 * playing tween by one fixed frame. Main runs four demos in turn: it logs transforms at set times,
 * solves a CysaNo level pipe by pipe, and makes a series of ad calls. The tests reuse Level,
 * Click, Send and Frames.
 */
using System.IO;
using System.Linq;
using CysaNo;
using DG.Tweening;
using UnityEngine;

// The start: the engine's part for each scene.
public static class Program
{
    /// <summary>
    /// A quarter second per frame is exact in binary floating point, so repeated additions land
    /// exactly on marks like 0.5 or 1, and Frames stops on them without drift.
    /// </summary>
    public const float deltaTime = 0.25f;

    static void Main()
    {
        Debug.Log("== Basics");
        Transform cubeA = new Transform();
        Transform cubeB = new Transform { position = new Vector3(3f, 0f, 0f) };
        Basics basics = new Basics { cubeA = cubeA, cubeB = cubeB };
        basics.SendMessage("Start");
        float time = 0f;
        foreach (float until in new[] { 0.5f, 1f, 2f })
        {
            // Each call continues from the time the previous one returned, so the three logs fall
            // at 0.5, 1 and 2 seconds of tween time.
            time = Frames(time, until, basics);
            Debug.Log(time + " s: cubeA " + cubeA.position + ", cubeB " + cubeB.position);
        }

        Debug.Log("== Sequences");
        Transform target = new Transform { position = new Vector3(1f, 0f, 0f) };
        Sequences sequences = new Sequences { target = target };
        sequences.SendMessage("Start");
        time = 0f;
        foreach (float until in new[] { 1f, 2f, 4f, 8f })
        {
            time = Frames(time, until, sequences);
            Debug.Log(time + " s: position " + target.position + ", rotation " + target.eulerAngles + ", scale " + target.localScale);
        }

        Debug.Log("== CysaNo");
        GameManager gameManager = new GameManager { currentLevel = 0 };
        Send("Awake", gameManager);
        // The first pipe needs one quarter turn (0 to 90), the second needs one (90 to 180) and
        // the third needs three (180 to 270, 0, 90), so five clicks solve the level.
        PipeScript[] pipes =
        {
            new PipeScript { correctRotation = new[] { 90f } },
            new PipeScript { transform = { eulerAngles = new Vector3(0f, 0f, 90f) }, correctRotation = new[] { 0f, 180f } },
            new PipeScript { transform = { eulerAngles = new Vector3(0f, 0f, 180f) }, correctRotation = new[] { 90f } }
        };
        GameInspector inspector = Level(pipes);
        while (!inspector.levelComplete)
        {
            Click(pipes.First(pipe => !pipe.completed), inspector);
        }
        Debug.Log("moves " + InputHandler.instance.moves + ", levelComplete " + gameManager.levelComplete + "; saved levels, levelCompleted, bestMoves:");
        Debug.Log(File.ReadAllText(GameManager.SavePath()));

        Debug.Log("== Nxus");
        Send("Awake", new NxusPublisherSDK { debuggingEnabled = false, apiKey = "example-key" });
        NxusPublisherSDK.showBanner("banner");
        NxusPublisherSDK.loadInterstitial("interstitial", false);
        NxusPublisherSDK.isInterstitialLoaded("interstitial");
        NxusPublisherSDK.showInterstitial("interstitial");
        NxusPublisherSDK.isInterstitialLoaded("interstitial");
        NxusPublisherSDK.loadAutoCloseInterstitial("autoclose", 5, true);
        NxusPublisherSDK.setAppWallConfiguration("#000000", "#00FF00", "More games");
        NxusPublisherSDK.loadAppWall("wall", false);
        NxusPublisherSDK.isAppWallLoaded("wall");
        NxusPublisherSDK.showAppWall("wall");
        Send("Awake", new NxusPublisherSDK { apiKey = "second-key" });
    }

    // A CysaNo level under the running GameManager, after Awake and Start.
    public static GameInspector Level(params PipeScript[] pipes)
    {
        GameInspector inspector = new GameInspector();
        // The InputHandler wakes first, so its instance, with moves at zero, is set before any
        // click. The pipes start before the inspector, so their completed flags already match
        // their starting angles when the inspector starts.
        Send("Awake", new InputHandler(), inspector);
        Send("Start", pipes);
        Send("Start", inspector);
        return inspector;
    }

    // The player clicks the pipe; one frame follows.
    public static void Click(PipeScript pipe, GameInspector inspector)
    {
        Send("OnMouseDown", pipe);
        Frames(0f, deltaTime, inspector);
    }

    public static void Send(string methodName, params MonoBehaviour[] behaviours)
    {
        foreach (MonoBehaviour behaviour in behaviours)
        {
            behaviour.SendMessage(methodName);
        }
    }

    // Steps frames up to the given time; returns the new time.
    public static float Frames(float time, float until, params MonoBehaviour[] behaviours)
    {
        // No frame runs when time is already at or past until. Otherwise time grows by whole
        // frames and can overshoot: from 0 to 0.3, two frames run and 0.5 is returned.
        for (; time < until; time += deltaTime)
        {
            Send("Update", behaviours);
            DOTween.ManualUpdate(deltaTime, deltaTime);
        }
        return time;
    }
}
