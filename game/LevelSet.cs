/*
 * Activates one of its first two children, depending on saved progress.
 */
using System;
using UnityEngine;
[Serializable]
public class LevelSet : MonoBehaviour{
	public virtual void Start () {
		if(PlayerPrefs.GetString("Mode") == "Career"){
			if(PlayerPrefs.HasKey("Level5"))
			 transform.GetChild(1).gameObject.SetActive(true);
			else
			 transform.GetChild(0).gameObject.SetActive(true);
		}
		else{
		  // The check differs by mode: in Career mode, an existing Level5 key picks child 1;
		  // otherwise a saved Level of 5 or more does. A missing Level reads as 0, which picks
		  // child 0.
		  if(PlayerPrefs.GetInt("Level") >  4)
		   transform.GetChild(1).gameObject.SetActive(true);
		  else
		   transform.GetChild(0).gameObject.SetActive(true);
	}
	}
	public virtual void Update () {
	}
}
