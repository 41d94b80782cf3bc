using UnityEngine;

/// <summary>
/// Brings the arrow back when a vehicle asks for it; the arrow is inactive then, so GameObject.Find can't reach it.
/// </summary>
public class DriverPlay : MonoBehaviour
{
    static public bool shouldShowArrow = false;
    public GameObject arrow;

    void Update()
    {
        if (shouldShowArrow)
        {
            arrow.SetActive(true);
            shouldShowArrow = false;
        }
    }
}
