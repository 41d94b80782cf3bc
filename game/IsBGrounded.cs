/*
 * Keeps one static grounded flag: any collision that persists sets it true and any contact that
 * ends clears it, so every reader shares one value.
 */
using System;
using UnityEngine;

[Serializable]
public class IsBGrounded : MonoBehaviour{
	[NonSerialized]
	public static bool IsGrounded = false;
	public virtual void Start () {
		IsGrounded = false;
	}
	public virtual void OnCollisionStay(Collision x){
		IsGrounded = true;
	}
	public virtual void OnCollisionExit(Collision x){
	   IsGrounded = false;
	}
	public virtual void Update () {
	}
}
