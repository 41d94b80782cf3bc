/*
 * Once the static BodyTouch.temas flag turns true, removes the spring, hinge and fixed joints from
 * every descendant of this object, one time only.
 */
using System;
using UnityEngine;
[Serializable]
public class JointDelete : MonoBehaviour{
private bool once = false;

	public virtual void Start () {
		
	}
	public virtual void Update(){
		if(!once && BodyTouch.temas)
		 detach(gameObject.transform);
	}
	/// <summary>
	/// Walks the hierarchy depth-first and skips the root's own joints; Destroy takes effect at
	/// frame end, so childCount stays stable during the loop.
	/// </summary>
	public virtual void detach(Transform trans){
	 for(int a =0;a < trans.childCount;a++)
	 {
	  Transform chld = trans.GetChild(a);
	    if(chld.GetComponent("SpringJoint"))
		  Destroy(chld.GetComponent("SpringJoint"));
		if(chld.GetComponent("HingeJoint"))
		  Destroy(chld.GetComponent("HingeJoint"));
		if(chld.GetComponent("FixedJoint"))
		  Destroy(chld.GetComponent("FixedJoint"));
			
	   if(chld.childCount > 0)
	    detach(chld);
	 }
	 
	 once = true;
	
	}

}
