using System;
using UnityEngine;
[Serializable]
public class BodyTouch : MonoBehaviour{
	/// <summary>
	/// Static, so a touch by any rider part counts; MotorScript and JointDelete read it.
	/// </summary>
	[NonSerialized]
	public static bool temas = false;
	public virtual void Start () {
		temas = false;
	}
	public virtual void OnCollisionEnter(Collision x){
		temas = true;
	}
}
