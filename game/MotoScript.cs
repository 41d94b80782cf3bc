/*
 * Drives a wheel from the horizontal axis and pitches the body with Q and E.
 */
using System;
using UnityEngine;
[Serializable]
public class MotoScript : MonoBehaviour{
 public WheelCollider ArkaTeker;
	public virtual void Start () {
	
	}
	public virtual void Update () {
	 // One axis drives the motor torque; reversing it brakes.
	 ArkaTeker.motorTorque = 60*Input.GetAxis("Horizontal");
	 // For example, axis -0.5 gives motor -30 and brake 100; positive input gives zero brake.
	 ArkaTeker.brakeTorque = 200*Mathf.Clamp01(-Input.GetAxis("Horizontal"));
	 if(Input.GetKey("q"))
     transform.Rotate(-120*Time.deltaTime,0,0);
     if(Input.GetKey("e"))
	 transform.Rotate(120*Time.deltaTime,0,0);
	}
}
