/*
 * Holds static values that other scripts can read, such as Menu, which Restart clears. The
 * coroutines here only wait, while ScoreKill takes 1000 off the score and spawns a prefab.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LevelManager : MonoBehaviour {
		/// <summary>
		/// Static and NonSerialized, so these values are shared by all instances, are not saved
		/// with the scene, and keep their values until code changes them.
		/// </summary>
		[System.NonSerialized]
	public static bool Game;
		[System.NonSerialized]
	public static bool Fin;
		[System.NonSerialized]
	public static bool Menu;
	private GameObject Player;
	private GUIText SureText;
	private GameObject[] Yukler;
	private float score;
	private GameObject[] Wheels;
	public float Limit;
		[System.NonSerialized]
	public static float stlim;
	public float Sure;
		[System.NonSerialized]
	public static float Sures;
	public Color TozRenk1;
	public Color TozRenk2;
	public Color TozRenk3;
	public Color TozRenk4;
	public Color TozRenk5;
	private bool KillOnce;
	public YolState Yol;
	private int type;
	public GameObject ScoreKillPrefab;
	private float passed;
	private bool onceR;
	public virtual IEnumerator  Start (){
		yield return new WaitForSeconds(0f);
	}

	public virtual void  ScoreKill (){
		// Nothing clamps the score, so it can go below zero.
		score -= 1000;
		// Spawns at the world origin with the parent's rotation, so it throws if this object has
		// no parent.
		Instantiate(ScoreKillPrefab,new Vector3(0,0,0),transform.parent.rotation);
	}
	public virtual IEnumerator  OnTriggerEnter ( Collider x  ){
		yield return new WaitForSeconds(0f);
	}
	public virtual IEnumerator  Kill (){
		yield return new WaitForSeconds(1f);
	}
}
