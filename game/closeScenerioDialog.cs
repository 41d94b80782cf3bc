/*
 * On click, counts toward the Reklam trigger, then sets Career mode at the saved career level and
 * switches GuiManager to state 3.
 */
using UnityEngine;

[System.Serializable]
public class closeScenerioDialog : MonoBehaviour {
	public virtual void  OnMouseDown (){
		GameObject.Find("Ses").SendMessage("Click");
		PlayerPrefs.SetInt("reklamint",PlayerPrefs.GetInt("reklamint")+1);
		// No 45-second gap is checked here, so every second click sends Show.
		if(PlayerPrefs.GetInt("reklamint") > 1){
			PlayerPrefs.SetFloat("rek",Time.time);
			GameObject.Find("Reklam").SendMessage("Show");
			PlayerPrefs.SetInt("reklamint",0);

		}
		PlayerPrefs.SetInt("Level",PlayerPrefs.GetInt("Career"));
		PlayerPrefs.SetString("Mode","Career");
		GuiManager.state = 3;
	}
}
