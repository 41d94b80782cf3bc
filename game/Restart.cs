/*
 * On click, restores normal time, may signal the Reklam object, and reloads the current level.
 */
using UnityEngine;

[System.Serializable]
public class Restart : MonoBehaviour {
	public virtual void  OnMouseDown (){
		GameObject.Find("Ses").SendMessage("Click");
		// Sets timeScale back to 1 so a paused value does not carry into the reloaded level.
		Time.timeScale = 1;
		LevelManager.Menu = false;
		// Clicks count only when more than 45 seconds have passed since the stored "rek" time.
		// Every second counted click sends Show and resets the count.
		if(Time.time - PlayerPrefs.GetFloat("rek") > 45){
		PlayerPrefs.SetInt("reklamint",PlayerPrefs.GetInt("reklamint")+1);
			if(PlayerPrefs.GetInt("reklamint") > 1){
			PlayerPrefs.SetFloat("rek",Time.time);
			GameObject.Find("Reklam").SendMessage("Show");
			PlayerPrefs.SetInt("reklamint",0);
		}
}
		GameObject.FindGameObjectWithTag("Player").SendMessage("nonmob");
		GameObject.Find("Loading").SendMessage("show");
		Application.LoadLevel (Application.loadedLevel);
	}
}
