/*
 * Moves an object back and forth along its local z in a repeating strike: a slow ease back to 2
 * units behind its start, then a fast push forward.
 */
using System;
using UnityEngine;
[Serializable]
public class MaviDarbe : MonoBehaviour{
private float startPoz;
private bool Vur = false;
	public virtual void Start () {
	 startPoz = transform.localPosition.z;
	 // A random start in the 2-unit range behind startPoz staggers copies of this object.
	 float p = UnityEngine.Random.Range(startPoz,startPoz-2);
	 Vector3 pos = transform.localPosition;
	 pos.z = p;
	 transform.localPosition = pos;
	}
	public virtual void Update () {
	  Vector3 pos;
	  if(Vur == false){
	   pos = transform.localPosition;
	   pos.z = Mathf.Lerp(transform.localPosition.z,startPoz-2,Time.deltaTime);
	   transform.localPosition = pos;
	  }else{
	   pos = transform.localPosition;
	   pos.z = transform.localPosition.z+0.3f;
	   transform.localPosition = pos;
	  }
	   
	  // The Lerp only nears startPoz-2 and never quite reaches it, so the turn happens at 1.9
	  // behind; the forward push then moves 0.3 per frame until it passes startPoz.
	  if(transform.localPosition.z < (startPoz -1.9f))
	   Vur = true;
	   
	  if(transform.localPosition.z > startPoz){
	   pos = transform.localPosition;
	   pos.z = startPoz;
	   transform.localPosition = pos;
	   Vur = false;
	  }
	  
	  
	}
}
