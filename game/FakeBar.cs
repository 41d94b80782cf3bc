/*
 * Grows the x scale from 0 toward 1 and places the object at half its width, which keeps its left
 * edge at local x 0.
 */
using UnityEngine;

[System.Serializable]
public class FakeBar : MonoBehaviour {
	// Use this for initialization
	public virtual void  Start (){
		Vector3 scale = transform.localScale;
		scale.x = 0;
		transform.localScale = scale;
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		// Each frame closes 2×deltaTime of the remaining gap, so growth slows as it nears 1 and
		// never reaches it exactly.
		float x = Mathf.Lerp(transform.localScale.x,1,Time.deltaTime*2);
		Vector3 scale = transform.localScale;
		Vector3 pos;
		scale.x = x;
		transform.localScale = scale;
		float a = transform.localScale.x/2;
		pos = transform.localPosition;
		pos.x = a;
		transform.localPosition = pos;
	}
}
