using UnityEngine;
using System.Collections;

[System.Serializable]
public class ScoreKillText : MonoBehaviour {
	// The font size as it grows; the GUIText shows it in whole points.
	private float boyut;
	// Use this for initialization
	public virtual IEnumerator  Start (){
		// Starts at 5% of screen height; Update grows it toward 10%.
		GetComponent<GUIText>().fontSize = (int)((Screen.height)*0.05f);
		boyut = GetComponent<GUIText>().fontSize;
		yield return new WaitForSeconds(1.5f);
		// Destroying the parent removes the whole penalty object after 1.5 seconds.
		Destroy(transform.parent.gameObject);
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		boyut = Mathf.Lerp(boyut, (Screen.height)*0.1f,Time.deltaTime);
		GetComponent<GUIText>().fontSize = (int)boyut;
		float a = Mathf.Lerp(GetComponent<GUIText>().color.a,0,Time.deltaTime);
		Color color = GetComponent<GUIText>().color;
		Vector3 pos;
		color.a = a;
		GetComponent<GUIText>().color = color;
		// Drifts toward y 0.65 in screen space while it fades out.
		float b = Mathf.Lerp(transform.localPosition.y, 0.65f,Time.deltaTime);
			pos = transform.localPosition;
		pos.y = b;
		transform.localPosition = pos;
}
}
