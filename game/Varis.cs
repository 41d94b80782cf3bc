/*
 * A Motor-tagged collider entering sends Let, which restores its control and physics.
 */
using System;
using UnityEngine;
[Serializable]
public class Varis : MonoBehaviour{
	public virtual void Start () {

	}
	public virtual void Update () {

	}
	public virtual void OnTriggerEnter(Collider x){
	if(x.gameObject.tag == "Motor")
     x.gameObject.SendMessage("Let",true);
	}

}
