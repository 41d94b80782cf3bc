/*
 * Ties the particle emission rate to the player's speed each frame.
 */
using UnityEngine;

[System.Serializable]
public class Particles : MonoBehaviour {
	private Rigidbody Player;
	public virtual void  Start (){
		Player = GameObject.FindGameObjectWithTag("Player").GetComponent<Rigidbody>();
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		// Min and max get the same value, so the rate stays fixed. For example, a speed of 10
		// gives 32 particles per second.
		GetComponent<ParticleEmitter>().maxEmission	= Player.velocity.magnitude*3.2f;
	GetComponent<ParticleEmitter>().minEmission	= Player.velocity.magnitude*3.2f;
	}
}
