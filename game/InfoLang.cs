/*
 * Declares two private fields and an OnEnable handler with an empty body.
 */
using UnityEngine;

[System.Serializable]
public class InfoLang : MonoBehaviour {
	private Lang LMan;
	private string currentLang;
	public virtual void  OnEnable (){
	}
}
