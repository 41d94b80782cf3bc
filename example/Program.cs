// The start: it plays the engine's part. It loads the two levels (Levels.cs), runs frames through the stand-in
// engine's loop with the player's input, sends the messages that the engine would, and prints what the scripts
// computed.
using System;
using EVP;
using TorraRa;
using UnityEngine;

// Each frame adds its seconds to Time.time, so at the default 0.02 s, Frames(50) is one second of
// game time.
void Frames(int count, float seconds = 0.02f) {
	for (int i = 0; i < count; i++)
		Engine.Frame(seconds);
}

Application.buildLevel = Levels.Build;
// LoadLevel only marks the level as pending; the next Engine.Frame destroys the old objects,
// builds level 0 and runs every Start, so Find works only after that frame.
Application.LoadLevel(0);
Engine.Frame();
GameObject body = GameObject.Find("Motor");
Rigidbody bike = body.GetComponent<Rigidbody>();
MotorScript motor = body.GetComponent<MotorScript>();
Console.WriteLine("bike centre of mass: " + bike.centerOfMass);

// The ground has no Collider, so the collision's contact carries a null collider.
body.SendMessage("OnCollisionStay", new Collision(Levels.Make("Ground")));
// Input values stay as set across frames until the host changes them.
Input.SetAxis("Vertical", 1);
Frames(50);
Console.WriteLine("throttle for 1 s: x speed " + bike.velocity.x.ToString("F2"));
Input.SetKey("f", true);
Frames(20);
Input.SetKey("f", false);
Console.WriteLine("jump: vertical speed " + bike.velocity.y.ToString("F2"));
Input.SetKey("r", true);
Frames(10);
Input.SetKey("r", false);
Console.WriteLine("rocket: Speed " + motor.Speed + ", rocket scale " + GameObject.Find("Rocket").transform.localScale);
Input.SetAxis("Vertical", 0);
Input.SetKey("x", true);
Frames(30);
Console.WriteLine("brake held: x speed " + bike.velocity.x.ToString("F2") + ", wheel mass " + motor.FirstWheel.mass);
Input.SetKey("x", false);
// 300 frames of 0.02 s give 6 s with the brake released.
Frames(300);
Console.WriteLine("brake released: wheel mass " + motor.FirstWheel.mass + ", Speed " + motor.Speed + ", rocket scale " + GameObject.Find("Rocket").transform.localScale);

body.SendMessage("Catch", true);
Console.WriteLine("caught: kinematic " + bike.isKinematic);
GameObject.Find("Varis").SendMessage("OnTriggerEnter", body.GetComponent<Collider>());
Console.WriteLine("released by Varis: kinematic " + bike.isKinematic);
GameObject.Find("SavePoint").SendMessage("OnTriggerEnter", body.GetComponent<Collider>());
Console.WriteLine("checkpoint saved: " + PlayerPrefs.GetFloat("PX") + ", " + PlayerPrefs.GetFloat("PY") + ", " + PlayerPrefs.GetFloat("PZ") + " on level " + PlayerPrefs.GetInt("Level"));

// 45 frames of 1 s each move Time.time on by 45 s before the restarts.
Frames(45, 1);
for (int restart = 1; restart <= 2; restart++) {
	GameObject.Find("Restart").SendMessage("OnMouseDown");
	// Child 0 of Loading is Bar, the first child Levels adds to it.
	Console.WriteLine("restart " + restart + " at " + Time.time.ToString("F2") + " s: loading bar at y " + GameObject.Find("Loading").transform.GetChild(0).position.y + ", ads counted " + PlayerPrefs.GetInt("reklamint"));
	Engine.Frame();
	// The bike is looked up afresh, since a reload destroys the old Motor and builds a new one.
	Console.WriteLine("reloaded level " + Application.loadedLevel + ", new bike x speed " + GameObject.Find("Motor").GetComponent<Rigidbody>().velocity.x);
}

Application.LoadLevel(1);
// The first frame builds the parking level and runs its Start methods, which reset
// GamePlay.reachCount to 0.
Frames(2);
GameObject car = GameObject.Find("Car");
VehiclePlay play = car.GetComponent<VehiclePlay>();
Collider spot = GameObject.Find("Spot1").GetComponent<Collider>();
float parkStart = Time.time;
// At most 200 frames (4 s); the trigger is sent before each frame, and the loop ends as soon as a
// spot is counted.
for (int i = 0; i < 200 && GamePlay.reachCount == 0; i++) {
	car.SendMessage("OnTriggerStay", spot);
	// Only i = 0, 40, 80, 120 and 160 print, so five lines at most.
	if (i % 40 == 0)
		Console.WriteLine("in the spot: parking progress " + play.parkingProgress.fillAmount.ToString("F2"));
	Engine.Frame();
}
float parkTime = Time.time - parkStart;
Console.WriteLine("parked after " + parkTime.ToString("F2") + " s at " + car.transform.position + ", reached " + GamePlay.reachCount + ", car paused " + car.GetComponent<RigidbodyPause>().pause + ", UI shown " + (GameObject.Find("UI") != null) + ", arrow shown " + (GameObject.Find("Arrow") != null));
// 110 frames of 0.02 s are 2.2 s.
Frames(110);
Console.WriteLine("2 s later: UI shown " + (GameObject.Find("UI") != null) + ", arrow shown " + (GameObject.Find("Arrow") != null));
// The level is set before the score is stored, and the stored value is then read under the key
// BestScore1.
GameManger.Instance.SetCurrentLevel(1);
GameManger.Instance.SetBestScore(parkTime);
Console.WriteLine("best time of level 1 stored: " + PlayerPrefs.GetFloat("BestScore1").ToString("F2") + ", read back: " + GameManger.Instance.GetBestScore().ToString("F2"));
