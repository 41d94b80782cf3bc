/*
 * Three static flags, set from elsewhere, choose which of the first three children are shown.
 */
using System;
using UnityEngine;
[Serializable]
public class OyunMenu : MonoBehaviour{
[NonSerialized]
public static bool Finished = false;
[NonSerialized]
public static bool show = false;
[NonSerialized]
public static bool Occurred = false;
    public virtual void Start () {
    Finished = false;
    show = false;
    }
	public virtual void Update () {
	 if(show){
	  // The deltaTime used here is scaled, so the slowdown itself slows as timeScale drops.
	  Time.timeScale -= (0.1f)*Time.deltaTime;
	  if(Occurred)
	   transform.GetChild(2).gameObject.SetActive(false);
	  else
	   transform.GetChild(2).gameObject.SetActive(true);
	  // Child 0 always shows. Child 2 shows unless Occurred or Finished is set; child 1 shows only
	  // when Finished is set.
	  transform.GetChild(0).gameObject.SetActive(true);
	  if(Finished){
	   transform.GetChild(1).gameObject.SetActive(true);
	   transform.GetChild(2).gameObject.SetActive(false);
	  }else
	   transform.GetChild(1).gameObject.SetActive(false);
	 }else{
	  // Closing restores normal speed and hides all three children.
	  Time.timeScale = 1;
	  transform.GetChild(0).gameObject.SetActive(false);
	  transform.GetChild(1).gameObject.SetActive(false);
	  transform.GetChild(2).gameObject.SetActive(false);
	 }
	}
}
