using System;
/// <summary>
/// The type of LevelManager.Yol; it has no members yet.
/// </summary>
[Serializable]
public class YolState{
}
