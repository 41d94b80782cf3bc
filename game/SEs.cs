/*
 * Plays Clip once through the attached AudioSource whenever Click is called.
 */
using UnityEngine;

[System.Serializable]
public class SEs : MonoBehaviour {
	public AudioClip Clip;
	// Use this for initialization
	public virtual void  Start (){
	}
	
	public virtual void  Click (){
			GetComponent<AudioSource>().PlayOneShot(Clip);
	}
}
