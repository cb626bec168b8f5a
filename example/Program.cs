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
    }

    // Steps frames from time until the given time: Update to each behaviour, then the tweens. Returns the new time.
    public static float Frames(float time, float until, params MonoBehaviour[] behaviours)
    {
        for (; time < until; time += deltaTime)
        {
            foreach (MonoBehaviour behaviour in behaviours)
            {
                behaviour.SendMessage("Update");
            }
            DOTween.ManualUpdate(deltaTime, deltaTime);
        }
        return time;
    }
}
