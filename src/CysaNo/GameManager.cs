/*
 * Keeps the progress of five levels (unlocked, completed, best moves) as three comma-separated
 * lines under the persistent data folder; Awake publishes the static instance and loads any saved
 * file, and Save writes it back.
 */
using System;
using System.IO;
using UnityEngine;

namespace CysaNo
{
    public class GameManager : MonoBehaviour
    {
        public static GameManager instance;
        public bool levelComplete;
        public int currentLevel;
        public int[] bestMoves = new int[5];
        public bool[] levels = { true, false, false, false, false };
        public bool[] levelCompleted = new bool[5];

        private void Awake()
        {
            instance = this;
            if (File.Exists(SavePath()))
            {
                string[] lines = File.ReadAllLines(SavePath());
                // The line order must match Save's. A file of fewer than three lines, or a value
                // that does not parse, throws here.
                levels = Array.ConvertAll(lines[0].Split(','), bool.Parse);
                levelCompleted = Array.ConvertAll(lines[1].Split(','), bool.Parse);
                bestMoves = Array.ConvertAll(lines[2].Split(','), int.Parse);
            }
        }

        public void Save()
        {
            File.WriteAllLines(SavePath(), new[] { string.Join(",", levels), string.Join(",", levelCompleted), string.Join(",", bestMoves) });
        }

        public static string SavePath()
        {
            return Path.Combine(Application.persistentDataPath, "progress.txt");
        }
    }
}
