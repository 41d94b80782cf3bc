/*
 * Click resets time speed and LevelManager.Menu, then reloads this scene.
 */
using System;
using UnityEngine;
[Serializable]
public class RestartButton : MonoBehaviour{
public virtual void OnMouseDown(){
 Time.timeScale = 1;
 LevelManager.Menu = false;
 Application.LoadLevel(Application.loadedLevel);
}
}
