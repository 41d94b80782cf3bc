/*
 * When a Motor-tagged collider enters, saves this point's world position and the current scene
 * index to PlayerPrefs. LevelSet later compares the saved Level.
 */
using System;
using UnityEngine;
[Serializable]
public class SavePoint : MonoBehaviour{
	public virtual void Start () {
		
	}
	public virtual void Update () {
		
	}
	public virtual void OnTriggerEnter(Collider x){
		if(x.gameObject.tag == "Motor"){
			PlayerPrefs.SetFloat("PX",transform.position.x);
			PlayerPrefs.SetFloat("PY",transform.position.y);
			PlayerPrefs.SetFloat("PZ",transform.position.z);
			PlayerPrefs.SetInt("Level",Application.loadedLevel);
			print("hebe");
		}
	}
}
