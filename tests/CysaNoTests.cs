/*
 * Checks CysaNo's rules for level completion, saving and best moves by building levels with
 * Program.Level and clicking one pipe until it is solved. GameManager objects woken after a level
 * re-read the progress file, so the assertions cover both memory and disk.
 */
using System.IO;
using System.Linq;
using CysaNo;
using UnityEngine;
using Xunit;

public class CysaNoTests
{
    public CysaNoTests()
    {
        // Each test gets a fresh temporary folder, so Awake never reads a progress file left by
        // another test or an earlier run.
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
    }

    static GameManager Manager(int currentLevel)
    {
        GameManager manager = new GameManager { currentLevel = currentLevel };
        Program.Send("Awake", manager);
        return manager;
    }

    // Beside the other pipes, a pipe at 0 degrees is clicked until it stands at solvedAt: a move per 90 degrees.
    static GameInspector Play(float solvedAt, params PipeScript[] otherPipes)
    {
        // The tested pipe starts at 0 degrees, so a solvedAt of 90, 180 or 270 takes 1, 2 or 3
        // clicks.
        PipeScript[] pipes = otherPipes.Append(new PipeScript { correctRotation = new[] { solvedAt } }).ToArray();
        GameInspector inspector = Program.Level(pipes);
        while (!pipes.Last().completed)
        {
            Program.Click(pipes.Last(), inspector);
        }
        foreach (PipeScript pipe in pipes)
        {
            // Removes the pipes from the stub's live objects, so FindObjectsOfType in a later
            // level of the same test cannot return them.
            Object.Destroy(pipe);
        }
        return inspector;
    }

    [Fact]
    public void SolvingThePipesCompletesTheLevelAndSavesIt()
    {
        GameManager manager = Manager(1);
        Assert.True(Play(270f).levelComplete);
        Assert.True(manager.levelComplete);
        foreach (GameManager savedOrRead in new[] { manager, Manager(1) })
        {
            Assert.Equal(new[] { 0, 3, 0, 0, 0 }, savedOrRead.bestMoves);
            Assert.Equal(new[] { true, false, true, false, false }, savedOrRead.levels);
            Assert.Equal(new[] { false, true, false, false, false }, savedOrRead.levelCompleted);
        }
    }

    [Fact]
    public void AnUnsolvedPipeKeepsTheLevelOpenAndStoresNothing()
    {
        GameManager manager = Manager(0);
        Assert.False(Play(90f, new PipeScript { correctRotation = new[] { 180f } }).levelComplete);
        Assert.Equal(0, manager.bestMoves[0]);
        Assert.False(manager.levels[1]);
        Assert.False(File.Exists(GameManager.SavePath()));
    }

    [Fact]
    public void OnlyAFinishWithFewerMovesReplacesTheBest()
    {
        GameManager manager = Manager(0);
        // Each Play wakes a new InputHandler, so moves restart at zero: 2 moves set the best, 3
        // leave it unchanged, and 1 replaces it.
        Play(180f);
        Play(270f);
        Assert.Equal(2, manager.bestMoves[0]);
        Play(90f);
        Assert.Equal(1, manager.bestMoves[0]);
    }

    [Fact]
    public void FinishingTheLastLevelMarksItCompletedAndUnlocksNothing()
    {
        GameManager manager = Manager(4);
        Play(90f);
        Assert.True(manager.levelCompleted[4]);
        Assert.Equal(new[] { true, false, false, false, false }, manager.levels);
        Assert.True(Manager(4).levelCompleted[4]);
    }
}
