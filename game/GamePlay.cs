using UnityEngine;

/// <summary>
/// Counts the parking spots reached in this level.
/// </summary>
public class GamePlay : MonoBehaviour
{
    static public int reachCount = 0;
    public int maxReachCount;

    void Start()
    {
        reachCount = 0;
    }
}
