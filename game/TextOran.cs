using UnityEngine;


[System.Serializable]
public class TextOran : MonoBehaviour {
	public float YOran;
	// Use this for initialization
	public virtual void  Start (){
		// Font size is YOran times screen height, so 0.05 on a 1080 screen gives 54.
		GetComponent<GUIText>().fontSize	= (int)((Screen.height)*YOran);
	}
	
	// Update is called once per frame
	public virtual void  Update (){
	
	}
}
