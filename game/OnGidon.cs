/*
 * Moves this object's local y by the same amount Teker's local y has moved since Start; a wheel
 * that rises 0.1 lifts it 0.1.
 */
using System;
using UnityEngine;
[Serializable]
public class OnGidon : MonoBehaviour{
 private float StartPos;
 public Transform Teker;
 private float DeltaPos;
 private float MyStart;
	public virtual void Start () {
	 StartPos = Teker.transform.localPosition.y;
	 MyStart = transform.localPosition.y;
	}
	public virtual void Update () {
	 // Tracking stops once Teker has no parent.
	 if(Teker.transform.parent != null){
	  DeltaPos = StartPos - Teker.transform.localPosition.y;
	  Vector3 pos = transform.localPosition;
	  pos.y = MyStart-DeltaPos;
	  transform.localPosition = pos;
	 }
	}
}
