/*
 * Each frame, checks whether every PipeScript found at start reports completed and, if so, records
 * the level's result in GameManager. It stores the move count from InputHandler as the best when
 * it beats the saved one, marks the level completed, unlocks the next level and saves. Once
 * complete, this block repeats every frame.
 */
using UnityEngine;

namespace CysaNo
{
    public class GameInspector : MonoBehaviour
    {
        PipeScript[] pipeObj;
        public bool levelComplete;
        int levelInd;

        private void Awake()
        {
            // Pushes false to GameManager so the new level does not start with a completion flag
            // left over from before.
            levelComplete = false;
            GameManager.instance.levelComplete = levelComplete;
        }

        // Start is called before the first frame update
        void Start()
        {
            // Pipes are collected once, so pipes created after Start are never checked.
            pipeObj = FindObjectsOfType<PipeScript>();
            levelInd = GameManager.instance.currentLevel;
        }


        // Update is called once per frame
        void Update()
        {
            CheckForLevelComplete();

            if (levelComplete)
            {
                GameManager.instance.levelComplete = levelComplete;
                // A stored best of zero or less means no record yet, so any move count is taken;
                // otherwise a lower count wins, e.g. best 12, moves 9 gives 9.
                if (GameManager.instance.bestMoves[levelInd] <= 0 )
                {
                    GameManager.instance.bestMoves[levelInd] = InputHandler.instance.moves;
                    GameManager.instance.Save();
                } else if (GameManager.instance.bestMoves[levelInd] > InputHandler.instance.moves)
                {
                    GameManager.instance.bestMoves[levelInd] = InputHandler.instance.moves;
                    GameManager.instance.Save();
                }


                // Every finished level is marked completed; the last one has no next entry to unlock.
                GameManager.instance.levelCompleted[levelInd] = true;
                // With five levels, index 4 is the last, so nothing further is unlocked.
                if (GameManager.instance.currentLevel < GameManager.instance.levels.Length -1)
                {
                    GameManager.instance.levels[levelInd + 1] = true;
                }
                GameManager.instance.Save();
            }
        }

        void CheckForLevelComplete()
        {
            // With no pipes the loop is skipped and the level counts as complete.
            for (int i = 0; i < pipeObj.Length; i++)
            {
                if (!pipeObj[i].completed)
                {
                    levelComplete = false;
                    return;
                }
            }
            levelComplete = true;

        }
    }
}
