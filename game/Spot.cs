using UnityEngine;
using System.Collections;

[System.Serializable]
public class Spot : MonoBehaviour {
		private Transform Player;
	// Use this for initialization
	public virtual IEnumerator  Start (){
		// Looked up after half a second; Update does nothing until a Spot is found.
		yield return new WaitForSeconds(0.5f);
		if(GameObject.FindGameObjectWithTag("Spot"))
			Player = GameObject.FindGameObjectWithTag("Spot").transform;
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		if(Player){
			transform.position = Player.position;
			transform.rotation = Player.rotation;
		}
	}
}
