// Stand-in for the ad network behind the "Reklam" object: Show shows no ad, it only logs that one would show now.
using UnityEngine;

public class AdNetwork : MonoBehaviour {
	public void Show() { Debug.Log("ad: one would show now"); }
}
