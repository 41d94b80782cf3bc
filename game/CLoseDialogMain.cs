/*
 * Destroys the parent object when clicked, or at start if the saved "rook" value is 2 or more.
 */
using UnityEngine;

[System.Serializable]
public class CLoseDialogMain : MonoBehaviour {
	// Use this for initialization
	public virtual void  Start (){
			if (PlayerPrefs.GetInt("rook")>1)
			Destroy(transform.parent.gameObject);
			
	}
	
	public virtual void  OnMouseDown (){
		GameObject.Find("Ses").SendMessage("Click");
		Destroy(transform.parent.gameObject);
	}
}
