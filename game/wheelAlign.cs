/*
 * Keeps a visible wheel on its WheelCollider, placing it by raycast and spinning it by rpm.
 */
using System;
using UnityEngine;
[Serializable]
public class wheelAlign : MonoBehaviour{
	public WheelCollider CorrespondingCollider;
public float RotationValue;
	public virtual void Update () {
		RaycastHit hitInfo = new RaycastHit();

	     Vector3 localDesiredWheelLocation = CorrespondingCollider.transform.TransformPoint( CorrespondingCollider.center );
	     // The ray runs down from the collider's world-space centre over suspension plus radius; a
	     // hit puts the wheel one radius above the ground.
	     if (Physics.Raycast( localDesiredWheelLocation,-CorrespondingCollider.transform.up, out hitInfo, CorrespondingCollider.suspensionDistance + CorrespondingCollider.radius )) {
	         transform.position = hitInfo.point + CorrespondingCollider.transform.up * CorrespondingCollider.radius;
	     }else{
	         transform.position = Vector3.Lerp(transform.position, localDesiredWheelLocation - CorrespondingCollider.transform.up * CorrespondingCollider.suspensionDistance, Time.deltaTime);
	     }
	     transform.rotation = CorrespondingCollider.transform.rotation * Quaternion.Euler(RotationValue, CorrespondingCollider.steerAngle, 0);
	     // rpm times 360 over 60 gives 6 degrees per second per rpm: 100 rpm turns 600 degrees a
	     // second.
	     RotationValue += CorrespondingCollider.rpm * 6 * Time.deltaTime;

	}
}
