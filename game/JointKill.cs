/*
 * Same joint-stripping walk as JointDelete, but it runs only when something calls DetachOnUpdate,
 * since this class has no Update; the once flag stops repeats.
 */
using System;
using UnityEngine;
[Serializable]
public class JointKill : MonoBehaviour{
private bool once = false;

	public virtual void Start () {
		once = false;
	}
	/// <summary>
	/// Start clears once, so one detach per scene load.
	/// </summary>
	public virtual void DetachOnUpdate(){
		if(!once)
		 detach(gameObject.transform);
	}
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
