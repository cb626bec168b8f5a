/*
 * Drives the Basics and Sequences scripts frame by frame with Program.Frames and checks their
 * transforms against expected values at set times.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class TweenTests
{
    static void AtOffset(Transform cube, Vector3 start, float x, float y)
    {
        // Comparing the two-decimal strings lets any float error smaller than half a hundredth
        // pass.
        Assert.Equal((start + new Vector3(x, y, 0f)).ToString(), cube.position.ToString());
    }

    [Fact]
    public void BasicsMovesBothCubesBackAndForthForEver()
    {
        Vector3 startA = new Vector3(1f, 2f, 3f);
        Vector3 startB = new Vector3(-4f, 0f, 5f);
        Basics basics = new Basics { cubeA = new Transform { position = startA }, cubeB = new Transform { position = startB } };
        basics.SendMessage("Start");
        float time = 0f;
        // Both cubes move by (-1, +1) per half second, reach (-2, +2) at 1 s, are back at the
        // start at 2 s and are out again at 2.5 s.
        foreach ((float until, float offset) in new[] { (0.5f, 1f), (1f, 2f), (2f, 0f), (2.5f, 1f) })
        {
            time = Program.Frames(time, until, basics);
            AtOffset(basics.cubeA, startA, -offset, offset);
            AtOffset(basics.cubeB, startB, -offset, offset);
        }
        Object.Destroy(basics);
    }

    [Fact]
    public void SequencesPlaysItsTimelineFourTimesAsYoyo()
    {
        Transform target = new Transform { position = new Vector3(1f, 0f, 0f) };
        Sequences sequences = new Sequences { target = target };
        sequences.SendMessage("Start");
        float time = 0f;
        // At 8 and 9 seconds every value is back at its start, so the timeline has ended by then.
        foreach ((float until, string position, float angle, float scale) in new[]
        {
            (1f, "(3.00, 2.00, 0.00)", 135f, 1f), (2f, "(5.00, 2.00, 0.00)", 135f, 0.2f),
            (3f, "(3.00, 2.00, 0.00)", 135f, 1f), (8f, "(1.00, 0.00, 0.00)", 0f, 1f), (9f, "(1.00, 0.00, 0.00)", 0f, 1f)
        })
        {
            time = Program.Frames(time, until, sequences);
            Assert.Equal(position, target.position.ToString());
            Assert.Equal(angle, target.eulerAngles.y, 3);
            Assert.Equal(scale, target.localScale.y, 3);
        }
        Object.Destroy(sequences);
    }
}
