// The host's part of the start: it builds the two levels, as the engine loads them from their scenes, out of
// the game's own components, with the names, tags and children that the scripts look up.
using EVP;
using TorraRa;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Index 0 builds the motorbike level; any other index, not only 1, builds the parking level.
/// </summary>
public static class Levels {
	public static void Build(int level) {
		if (level == 0)
			Motorbike();
		else
			Parking();
	}

	/// <summary>
	/// The tag is set before parenting, and a null parent leaves the object at the root, where
	/// Application.LoadPending destroys it on the next load.
	/// </summary>
	public static GameObject Make(string name, GameObject parent = null, string tag = "Untagged") {
		GameObject g = new GameObject(name) { tag = tag };
		g.transform.parent = parent?.transform;
		return g;
	}

	/// <summary>
	/// The offset is set after parenting, so it is local to the parent: Wheel1 at (-1, 0, 0) under
	/// Motor, which sits at the origin, lands at world (-1, 0, 0).
	/// </summary>
	static Rigidbody Part(string name, GameObject parent, Vector3 at) {
		GameObject g = Make(name, parent);
		g.transform.localPosition = at;
		return g.AddComponent<Rigidbody>();
	}

	public static void Motorbike() {
		GameObject ses = Make("Ses");
		ses.AddComponent<AudioSource>();
		ses.AddComponent<SEs>().Clip = new AudioClip { name = "click" };
		Make("Reklam").AddComponent<AdNetwork>();
		Make("Player", null, "Player").AddComponent<Rigidbody>();
		Make("COM");
		GameObject loading = Make("Loading");
		loading.AddComponent<RestartLoad>();
		Make("Bar", loading);
		Make("Text", loading);
		GameObject body = Make("Motor", null, "Motor");
		// AddForce divides by this mass, so a force of 300 over a 0.02 s frame adds 300 × 0.02 /
		// 180 ≈ 0.033 to the speed.
		body.AddComponent<Rigidbody>().mass = 180;
		body.AddComponent<Collider>();
		body.AddComponent<IsBGrounded>();
		MotorScript motor = body.AddComponent<MotorScript>();
		motor.Speed = 300;
		motor.Katsayi = 300;
		motor.FirstWheel = Part("Wheel1", body, new Vector3(-1, 0, 0));
		motor.SecWheel = Part("Wheel2", body, new Vector3(1, 0, 0));
		motor.CenterOfMass = Make("CenterOfMass", body).transform;
		motor.CenterOfMass.localPosition = new Vector3(0, 0.5f, 0);
		Make("Flame", Make("Rocket", body));
		// All three rider parts sit at the same local position (0, 1, 0), each with its own
		// Rigidbody.
		foreach (string part in new[] { "Head", "SagAyak", "GobekKemigi" })
			Part(part, body, Vector3.up).gameObject.AddComponent<BodyTouch>();
		GameObject save = Make("SavePoint");
		save.transform.position = new Vector3(40, 2, 0);
		save.AddComponent<SavePoint>();
		Make("Varis").AddComponent<Varis>();
		Make("Restart").AddComponent<Restart>();
	}

	public static void Parking() {
		GameObject camera = Make("MainCamera");
		camera.AddComponent<Camera>().enabled = false;
		camera.AddComponent<GameSetup>().gameUI = Make("UI");
		camera.AddComponent<GamePlay>().maxReachCount = 2;
		GameObject car = Make("Car");
		car.AddComponent<Rigidbody>().velocity = new Vector3(0, 0, 3);
		car.AddComponent<RigidbodyPause>();
		car.AddComponent<AudioSource>();
		VehiclePlay play = car.AddComponent<VehiclePlay>();
		play.parkingProgress = Make("Progress").AddComponent<Image>();
		// The Image starts full, so the progress is emptied before parking begins.
		play.parkingProgress.fillAmount = 0;
		play.parkedSound = new AudioClip { name = "parked" };
		// This child carries the Player tag but no collider component.
		Make("MeshCollider", car, "Player");
		GameObject destination = Make("Spot1", null, "destination");
		destination.AddComponent<Collider>();
		// Spot1 sits at the origin, so this world position (5, 0, 12) is also its local offset.
		Make("parkingReference", destination).transform.position = new Vector3(5, 0, 12);
		Make("Driver").AddComponent<DriverPlay>().arrow = Make("Arrow");
		Make("GameManger").AddComponent<GameManger>();
	}
}
