/*
 * Click loads the scene at the next build index.
 */
using System;
using UnityEngine;
[Serializable]
public class NextLevelButton : MonoBehaviour{
public virtual void OnMouseDown(){
 Application.LoadLevel(Application.loadedLevel+1);
}
}
