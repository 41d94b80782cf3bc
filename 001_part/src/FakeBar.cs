using UnityEngine;

[System.Serializable]
public class FakeBar : MonoBehaviour {
	// Use this for initialization
	public virtual void  Start (){
		// Starts empty; Update then eases the width toward 1.
		int _sca = 0;
		Vector3 scale = transform.localScale;
		float _scale_x;
		scale.x = _scale_x = _sca;
		Vector3 _transform_localScale_;
		transform.localScale = _transform_localScale_ = scale;
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		// Each frame closes a share of the remaining gap, so growth slows near full width.
		float x = Mathf.Lerp(transform.localScale.x,1,Time.deltaTime*2);
		Vector3 scale = transform.localScale;
		float _scale_x;
		float _pos_x;
		Vector3 pos;
		Vector3 _transform_localScale_;
		scale.x = _scale_x = x;
		Vector3 _transform_localScale__;
		transform.localScale = _transform_localScale__ = scale;
		// Offsetting by half the width makes a centred, unit-wide bar grow rightward from x 0.
		float a = transform.localScale.x/2;
		pos = transform.localPosition;
		pos.x = _pos_x = a;
		Vector3 _transform_localPosition_;
		transform.localPosition = _transform_localPosition_ = pos;
	}
}
