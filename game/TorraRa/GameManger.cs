/*
 * Keeps one scene-persistent manager holding the current level and a PlayerPrefs-backed cache of
 * best scores. The first instance adds any missing keys BestScore1 to BestScore20 with 500 and
 * loads them, while later copies destroy themselves. SetBestScore and GetBestScore index that
 * cache with the 1-based current level.
 */
using UnityEngine;

namespace TorraRa
{
    public class GameManger : MonoBehaviour
    {
        /// <summary>
        /// Assigned in Start, so it stays null until the first manager's Start has run.
        /// </summary>
        public static GameManger Instance { get; private set; }
        float[] bestScore;
        public string[] _missionStatement;
        int currentLevel = 1;
        public float[] timePerLevel;

        // Use this for initialization
        void Start()
        {
            bestScore = new float[20];
            if (Instance == null)
            {
                if (!PlayerPrefs.HasKey("FirstBestScore"))
                {
                    PlayerPrefs.SetFloat("FirstBestScore", 0);
                    PlayerPrefs.Save();
                }
                for (int i = 0; i <= 19; i++)
                {
                    if (!PlayerPrefs.HasKey("BestScore" + (i + 1)))
                    {
                        PlayerPrefs.SetFloat("BestScore" + (i + 1), 500);
                        PlayerPrefs.Save();
                    }
                    bestScore[i] = PlayerPrefs.GetFloat("BestScore" + (i + 1));
                }
                Instance = this;
                DontDestroyOnLoad(gameObject);
            }

            else
                Destroy(gameObject);
        }

        public void SetCurrentLevel(int level)
        {
            currentLevel = level;
        }

        public int GetCurrentLevel()
        {
            return currentLevel;
        }

        public void SetBestScore(float score)
        {
            // Lower is better: with 500 stored, a score of 42.5 replaces it, and a later 60 leaves
            // 42.5; a currentLevel outside 1 to 20 indexes out of range.
            if (score < bestScore[currentLevel - 1])
            {
                bestScore[currentLevel - 1] = score;
            }
            // Written back even when the stored value did not change.
            PlayerPrefs.SetFloat("BestScore" + currentLevel, bestScore[currentLevel - 1]);
            PlayerPrefs.Save();
        }

        public float GetBestScore()
        {

            // Reloads from PlayerPrefs, overwriting the cached entry.
            bestScore[currentLevel - 1] = PlayerPrefs.GetFloat("BestScore" + currentLevel);
            return bestScore[currentLevel - 1];

        }


    }
}
