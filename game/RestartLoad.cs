/*
 * show moves the first two children to world height 0.5, keeping their x and z.
 */
using System;
using UnityEngine;
[Serializable]
public class RestartLoad : MonoBehaviour{
public virtual void show(){
	 Vector3 pos = transform.GetChild(0).transform.position;
	 pos.y = 0.5f;
	 transform.GetChild(0).transform.position = pos;
	 pos = transform.GetChild(1).transform.position;
	 pos.y = 0.5f;
	 transform.GetChild(1).transform.position = pos;
	}
}
