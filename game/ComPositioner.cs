/*
 * Each frame, slides the COM object along its local z in step with the player's pitch, moving it
 * one unit from its starting z per 45 degrees.
 */
using UnityEngine;

[System.Serializable]
public class ComPositioner : MonoBehaviour {
	private GameObject Com;
	private GameObject Player;
	private float StartPos;
	// Use this for initialization
	public virtual void  Start (){
		Com = GameObject.Find("COM");
		StartPos = Com.transform.localPosition.z;	
		Player = GameObject.FindGameObjectWithTag("Player");
	}
	
	// Update is called once per frame
	public virtual void  Update (){
	// Angles below 45 push z forward, so 22.5° gives StartPos+0.5. Angles from 45 to 315 leave z
	// unchanged.
	if(!(Player.transform.localEulerAngles.x >= 45)){
		float a = StartPos+((Player.transform.localEulerAngles.x)/45);
		Vector3 pos2 = Com.transform.localPosition;
		pos2.z = a;
		Com.transform.localPosition = pos2;
	}
	else if(!(Player.transform.localEulerAngles.x <= 315)){
		// Angles above 315 count as negative pitch, so 337.5° gives StartPos−0.5.
		float b = StartPos-((360-(Player.transform.localEulerAngles.x))/45);
			Vector3 pos = Com.transform.localPosition;
		pos.z = b;
		Com.transform.localPosition = pos;
		}
	}
}
