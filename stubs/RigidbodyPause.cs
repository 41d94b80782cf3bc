// Stand-in for the vehicle-physics asset's RigidbodyPause, which no registry serves: setting pause freezes the
// Rigidbody beside it (kinematic, its velocity kept aside) and clearing it gives that motion back.
using UnityEngine;

namespace EVP {
	public class RigidbodyPause : MonoBehaviour {
		bool paused;
		Vector3 velocity;
		public bool pause {
			get { return paused; }
			set {
				Rigidbody body = GetComponent<Rigidbody>();
				if (value && !paused) {
					velocity = body.velocity;
					body.velocity = Vector3.zero;
					body.isKinematic = true;
				} else if (!value && paused) {
					body.isKinematic = false;
					body.velocity = velocity;
				}
				paused = value;
			}
		}
	}
}
