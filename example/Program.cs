using System;
using System.IO;
using System.Linq;
using CysaNo;
using DG.Tweening;
using UnityEngine;

// The start: does the engine's part for each scene (makes its objects, sends the messages, steps the frames).
public static class Program
{
    public const float deltaTime = 0.25f;

    static void Main()
    {
        Debug.Log("== Basics");
        Transform cubeA = new Transform { position = new Vector3(0f, 0f, 0f) };
        Transform cubeB = new Transform { position = new Vector3(3f, 0f, 0f) };
        Basics basics = new Basics { cubeA = cubeA, cubeB = cubeB };
        basics.SendMessage("Start");
        float time = 0f;
        foreach (float until in new[] { 0.5f, 1f, 2f })
        {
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
        Debug.Log("moves " + InputHandler.instance.moves + ", levelComplete " + gameManager.levelComplete);
        Debug.Log("bestMoves " + string.Join(",", gameManager.bestMoves) + "; levels " + string.Join(",", gameManager.levels) + "; levelCompleted " + string.Join(",", gameManager.levelCompleted));
        Debug.Log("saved in " + GameManager.SavePath() + ":" + Environment.NewLine + File.ReadAllText(GameManager.SavePath()));
    }

    // A CysaNo level under the running GameManager: an InputHandler, the given pipes and a GameInspector, after Awake and Start.
    public static GameInspector Level(params PipeScript[] pipes)
    {
        InputHandler input = new InputHandler();
        GameInspector inspector = new GameInspector();
        Send("Awake", input, inspector);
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

    // Steps frames from time until the given time: Update to each behaviour, then the tweens. Returns the new time.
    public static float Frames(float time, float until, params MonoBehaviour[] behaviours)
    {
        for (; time < until; time += deltaTime)
        {
            Send("Update", behaviours);
            DOTween.ManualUpdate(deltaTime, deltaTime);
        }
        return time;
    }
}
