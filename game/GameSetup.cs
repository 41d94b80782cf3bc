using UnityEngine;

/// <summary>
/// Hides and shows the game's UI while a vehicle parks.
/// </summary>
public class GameSetup : MonoBehaviour
{
    public GameObject gameUI;

    public void ClearUI()
    {
        gameUI.SetActive(false);
    }

    public void ShowUI()
    {
        gameUI.SetActive(true);
    }
}
