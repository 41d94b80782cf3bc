/*
 * While a Motor-tagged body is in this trigger, it is held kinematic for six frames. Its local y
 * angle steps to 10, 20, …, 60, then physics resumes.
 */
using System;
using UnityEngine;
using System.Collections;
[Serializable]
public class MotorDondur : MonoBehaviour{
	public virtual void Start(){
	}
	public virtual void Update(){
	}
	public virtual IEnumerator OnTriggerEnter(Collider x)
	{
	 if(x.gameObject.tag == "Motor")
	 {
	  x.gameObject.GetComponent<Rigidbody>().isKinematic = true;
	  // One step per frame, so it always ends at 60 degrees, whatever the starting angle.
	  for(int c=10;c<=60;c+=10){
	  Vector3 c3 = x.gameObject.transform.localEulerAngles;
	  c3.y = c;
	  x.gameObject.transform.localEulerAngles = c3;
	  yield return null;
	 }
	     x.gameObject.GetComponent<Rigidbody>().isKinematic = false;
	 }
	}
}
