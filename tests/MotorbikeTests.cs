/*
 * Drives the motorbike rig from Levels.Motorbike and several smaller ride, obstacle and effect
 * components on objects made by the Host harness. The Bike helper loads the rig, caches its body,
 * Rigidbody and MotorScript, runs one frame for start-up, and optionally sends OnCollisionStay so
 * the bike counts as grounded. Input is faked with Input.SetAxis and Input.SetKey. Engine.Frame
 * and Frames take an optional frame length, and Engine.Frame also takes a physics step count,
 * which some tests use to check keys read on frames with zero or two physics steps. Expected
 * numbers follow from those fixed frame lengths.
 */
using UnityEngine;
using Xunit;

public class MotorbikeTests : Host {
	/// <summary>
	/// These fields are set by Bike, so only tests that call it may use them.
	/// </summary>
	GameObject body;
	Rigidbody bike;
	MotorScript motor;

	void Bike(bool grounded = true) {
		Levels.Motorbike();
		body = GameObject.Find("Motor");
		bike = body.GetComponent<Rigidbody>();
		motor = body.GetComponent<MotorScript>();
		// yatayCam is set before the first frame so that start-up copies it into
		// MotorScript.CamHorizontal, which is asserted to be 2.
		motor.yatayCam = 2;
		Engine.Frame();
		// Touching a fresh Ground object marks the bike as grounded. Without it, the bike neither
		// drives nor jumps.
		if (grounded)
			body.SendMessage("OnCollisionStay", new Collision(Make("Ground")));
	}

	/// <summary>
	/// Holds the key for exactly one frame and releases it on the next, giving one press and one
	/// release.
	/// </summary>
	static void Press(string key) {
		Input.SetKey(key, true);
		Engine.Frame();
		Input.SetKey(key, false);
		Engine.Frame();
	}

	static Rigidbody Part(string name) { return GameObject.Find(name).GetComponent<Rigidbody>(); }

	[Fact]
	public void RideStartsTheBikeAndDrivesItOnTheGround() {
		Bike();
		Transform rocket = GameObject.Find("Rocket").transform;
		// At start-up the rocket has zero scale and an inactive flame child, and the body has a
		// spin cap of 3 and its centre of mass at y 0.5.
		Assert.Equal(2, MotorScript.CamHorizontal);
		Assert.Equal(Vector3.zero, rocket.localScale);
		Assert.False(rocket.GetChild(0).gameObject.activeSelf);
		Assert.Equal(3, bike.maxAngularVelocity);
		Assert.Equal(new Vector3(0, 0.5f, 0), bike.centerOfMass);
		Input.SetAxis("Vertical", 1);
		Input.SetAxis("Horizontal", 1);
		motor.FirstWheel.transform.localPosition = new Vector3(-3, 0.2f, 0);
		Frames(5);
		Assert.True(bike.velocity.x > 0);
		// The wheel's local x goes from -3 to -1 while y keeps 0.2, so only x is pulled back.
		Assert.Equal(new Vector3(-1, 0.2f, 0), motor.FirstWheel.transform.localPosition);
		Assert.True(bike.angularVelocity.z < 0);
		// The named rider parts move in the directions asserted here: head backwards, the other
		// two forward and down.
		Assert.True(Part("Head").velocity.x < 0);
		Assert.True(Part("SagAyak").velocity.x > 0);
		Assert.True(Part("GobekKemigi").velocity.y < 0);
	}

	[Fact]
	public void NotGroundedTheBikeNeitherDrivesNorJumps() {
		Bike(false);
		Input.SetAxis("Vertical", 1);
		Press("f");
		Frames(20);
		Assert.Equal(Vector3.zero, bike.velocity);
		// Mass staying at 180 shows the jump, which raises it to 1200, never started.
		Assert.Equal(180, bike.mass);
	}

	[Fact]
	public void AtSpeed20OnlyTheRocketDrivesOn() {
		Bike();
		Input.SetAxis("Vertical", 1);
		bike.velocity = new Vector3(20, 0, 0);
		Frames(3);
		// At 20 the throttle adds no speed. Only the rocket press pushes velocity past 20.
		Assert.Equal(20, bike.velocity.x);
		Press("r");
		Assert.True(bike.velocity.x > 20);
	}

	[Fact]
	public void BrakeDampsAndWeighsTheWheelsUntilReleased() {
		Bike();
		bike.velocity = new Vector3(10, 0, 0);
		Input.SetKey("x", true);
		Engine.Frame();
		// One braking frame cuts velocity from 10 to 9, makes the rear wheel heavy at 200, and
		// locks the front wheel's spin.
		Assert.Equal(9, bike.velocity.x, 3);
		Assert.Equal(200, motor.SecWheel.mass);
		Assert.True(motor.FirstWheel.constraints.HasFlag(RigidbodyConstraints.FreezeRotationZ));
		Assert.Equal(0, motor.FirstWheel.maxAngularVelocity);
		Input.SetKey("x", false);
		Engine.Frame();
		// Release restores the front wheel's mass of 3, the rear wheel's spin cap of 100, and free
		// z rotation.
		Assert.Equal(3, motor.FirstWheel.mass);
		Assert.Equal(100, motor.SecWheel.maxAngularVelocity);
		Assert.False(motor.SecWheel.constraints.HasFlag(RigidbodyConstraints.FreezeRotationZ));
		// Released on a frame that runs no physics step: the next step still releases the brake.
		Input.SetKey("x", true);
		Engine.Frame();
		Input.SetKey("x", false);
		Engine.Frame(0.02f, 0);
		Engine.Frame();
		Assert.Equal(3, motor.FirstWheel.mass);
	}

	[Fact]
	public void JumpLiftsAfterAMomentAndZiplatDoublesTheNextJumpOnly() {
		Bike();
		Press("f");
		// The jump first raises mass to 1200 with no lift. Fifteen frames later mass is 180 again
		// and y velocity is 20.
		Assert.Equal(1200, bike.mass);
		Assert.Equal(0, bike.velocity.y);
		Frames(15);
		Assert.Equal(180, bike.mass);
		Assert.Equal(20, bike.velocity.y);
		// Ziplat 2 doubles only the next jump to 40, and the one after it is back to 20.
		body.SendMessage("Ziplat", 2);
		Press("f");
		Frames(15);
		Assert.Equal(40, bike.velocity.y);
		Press("f");
		Frames(15);
		Assert.Equal(20, bike.velocity.y);
		// Pressed on a frame with no physics step, the key is still read by the next step; on a
		// frame with two steps it is read once, so a doubled jump is not undone by a second one.
		Input.SetKey("f", true);
		Engine.Frame(0.02f, 0);
		Engine.Frame();
		// A mass of 1200 shows that the press from the zero-step frame was picked up.
		Assert.Equal(1200, bike.mass);
		Input.SetKey("f", false);
		Frames(15);
		body.SendMessage("Ziplat", 2);
		Input.SetKey("f", true);
		Engine.Frame(0.02f, 2);
		Input.SetKey("f", false);
		Frames(15);
		Assert.Equal(40, bike.velocity.y);
	}

	[Fact]
	public void RocketGrowsBurnsAndShrinksOnceAtATime() {
		Bike();
		Transform rocket = GameObject.Find("Rocket").transform;
		Press("r");
		// The rocket raises Speed to 600 and the spin cap to 5. It reaches full scale within 3
		// frames and lights its flame one frame later.
		Assert.Equal(600, motor.Speed);
		Assert.Equal(5, bike.maxAngularVelocity);
		Frames(3);
		Assert.Equal(1, rocket.localScale.x, 4);
		Assert.False(rocket.GetChild(0).gameObject.activeSelf);
		Engine.Frame();
		Assert.True(rocket.GetChild(0).gameObject.activeSelf);
		Press("r");
		// Pressing again while the rocket burns leaves Speed at 600 rather than stacking.
		Assert.Equal(600, motor.Speed);
		Frames(260);
		Assert.Equal(0, rocket.localScale.y, 4);
		Assert.False(rocket.GetChild(0).gameObject.activeSelf);
		// After burning out, Speed falls to 300 and the spin cap to 2, not back to the start-up
		// cap of 3.
		Assert.Equal(300, motor.Speed);
		Assert.Equal(2, bike.maxAngularVelocity);
	}

	[Fact]
	public void CatchStopsControlUntilVarisLetsTheMotorbikeGo() {
		Bike();
		Input.SetAxis("Vertical", 1);
		// Catch makes the body kinematic and stops the rider parts, even with throttle held.
		body.SendMessage("Catch", true);
		Engine.Frame();
		Assert.True(bike.isKinematic);
		Assert.Equal(Vector3.zero, Part("Head").velocity);
		GameObject gate = Make("Gate");
		gate.AddComponent<Varis>();
		// Varis ignores colliders other than the bike's. The bike's own collider frees it, and the
		// rider parts move again on the next frame.
		gate.SendMessage("OnTriggerEnter", Make("Rock").AddComponent<Collider>());
		Assert.True(bike.isKinematic);
		gate.SendMessage("OnTriggerEnter", body.GetComponent<Collider>());
		Engine.Frame();
		Assert.False(bike.isKinematic);
		Assert.True(Part("Head").velocity.x < 0);
	}

	[Fact]
	public void ARiderPartsCollisionFreesTheBikeAndStripsItsJoints() {
		Bike();
		body.AddComponent<JointDelete>();
		body.AddComponent<FixedJoint>();
		GameObject head = GameObject.Find("Head");
		head.AddComponent<HingeJoint>();
		Make("Neck", head).AddComponent<SpringJoint>();
		bike.constraints = RigidbodyConstraints.FreezePositionZ;
		Input.SetAxis("Vertical", 1);
		Engine.Frame();
		Assert.NotNull(head.GetComponent("HingeJoint"));
		// A rider part hitting something sets BodyTouch.temas and clears the bike's constraints
		// without changing its velocity. It removes the joints on the head and its Neck child,
		// while the body's own FixedJoint stays.
		head.SendMessage("OnCollisionEnter", new Collision(Make("Rock")));
		float speed = bike.velocity.x;
		Engine.Frame();
		Assert.True(BodyTouch.temas);
		Assert.Equal(RigidbodyConstraints.None, bike.constraints);
		Assert.Equal(speed, bike.velocity.x);
		Assert.Null(head.GetComponent("HingeJoint"));
		Assert.Null(GameObject.Find("Neck").GetComponent("SpringJoint"));
		Assert.NotNull(body.GetComponent("FixedJoint"));
	}

	[Fact]
	public void JointKillDetachesOnCallOncePerStart() {
		GameObject rider = Make("Rider");
		GameObject arm = Make("Arm", rider);
		arm.AddComponent<HingeJoint>();
		rider.AddComponent<JointKill>();
		Engine.Frame();
		Assert.NotNull(arm.GetComponent("HingeJoint"));
		rider.SendMessage("DetachOnUpdate");
		Assert.Null(arm.GetComponent("HingeJoint"));
		arm.AddComponent<FixedJoint>();
		// A second DetachOnUpdate without a new Start leaves the newly added joint in place.
		// Sending Start again re-arms it.
		rider.SendMessage("DetachOnUpdate");
		Assert.NotNull(arm.GetComponent("FixedJoint"));
		rider.SendMessage("Start");
		rider.SendMessage("DetachOnUpdate");
		Assert.Null(arm.GetComponent("FixedJoint"));
	}

	[Fact]
	public void SimpleBikeDrivesTheRearWheelAndPitchesOnQAndE() {
		GameObject moto = Make("Moto");
		WheelCollider rear = Make("Rear").AddComponent<WheelCollider>();
		moto.AddComponent<MotoScript>().ArkaTeker = rear;
		Input.SetAxis("Horizontal", -0.5f);
		Engine.Frame();
		// An axis of -0.5 gives motor torque -30 with 100 brake torque. An axis of +0.5 gives +30
		// with no brake.
		Assert.Equal(-30, rear.motorTorque);
		Assert.Equal(100, rear.brakeTorque);
		Input.SetAxis("Horizontal", 0.5f);
		Input.SetKey("q", true);
		Engine.Frame(0.25f);
		Assert.Equal(30, rear.motorTorque);
		Assert.Equal(0, rear.brakeTorque);
		// Holding q for 0.25 s pitches to 330, which is -30, or 120 degrees per second. Holding e
		// for 0.5 s then adds 60, ending at 30.
		Assert.Equal(330, moto.transform.localEulerAngles.x, 2);
		Input.SetKey("q", false);
		Input.SetKey("e", true);
		Engine.Frame(0.5f);
		Assert.Equal(30, moto.transform.localEulerAngles.x, 2);
	}

	[Fact]
	public void CentreOfMassMovesWithThePlayersPitch() {
		Transform com = Make("COM").transform;
		com.localPosition = new Vector3(0, 0, 1);
		Transform player = Make("Rider", null, "Player").transform;
		Make("Positioner").AddComponent<ComPositioner>();
		player.localEulerAngles = new Vector3(22.5f, 0, 0);
		Engine.Frame();
		// A pitch of 22.5 moves z from 1 to 1.5, and 337.5 (that is, -22.5) moves it to 0.5. A
		// pitch of 60 also gives 0.5.
		Assert.Equal(1.5f, com.localPosition.z, 3);
		player.localEulerAngles = new Vector3(337.5f, 0, 0);
		Engine.Frame();
		Assert.Equal(0.5f, com.localPosition.z, 3);
		player.localEulerAngles = new Vector3(60, 0, 0);
		Engine.Frame();
		Assert.Equal(0.5f, com.localPosition.z, 3);
	}

	[Fact]
	public void FrontForkFollowsItsWheelWhileTheWheelIsParented() {
		GameObject frame = Make("Frame");
		Transform wheel = Make("Wheel", frame).transform;
		GameObject fork = Make("Fork", frame);
		fork.transform.localPosition = new Vector3(0, 2, 0);
		fork.AddComponent<OnGidon>().Teker = wheel;
		Engine.Frame();
		wheel.localPosition = new Vector3(0, 0.1f, 0);
		Engine.Frame();
		// The fork keeps its 2-unit offset above the wheel, so a wheel at 0.1 puts the fork at
		// 2.1.
		Assert.Equal(2.1f, fork.transform.localPosition.y, 4);
		wheel.parent = null;
		wheel.localPosition = new Vector3(0, 1, 0);
		Engine.Frame();
		// Once the wheel is unparented, its moves no longer reach the fork.
		Assert.Equal(2.1f, fork.transform.localPosition.y, 4);
	}

	[Fact]
	public void WheelSitsOnTheGroundOrEasesToFullSuspensionInTheAir() {
		Make("Ground").AddComponent<BoxCollider>().size = new Vector3(100, 1, 100);
		WheelCollider collider = Make("Collider").AddComponent<WheelCollider>();
		collider.transform.position = new Vector3(0, 1, 0);
		collider.radius = 0.3f;
		collider.suspensionDistance = 0.5f;
		collider.rpm = 100;
		GameObject wheel = Make("Wheel");
		wheelAlign align = wheel.AddComponent<wheelAlign>();
		align.CorrespondingCollider = collider;
		Engine.Frame(0.1f);
		// The ground's top is at 0.5, and the wheel's 0.3 radius puts it at 0.8. Rotation is 100
		// rpm, or 600 degrees per second, times 0.1 s, which gives 60.
		Assert.Equal(0.8f, wheel.transform.position.y, 4);
		Assert.Equal(60, align.RotationValue, 3);
		collider.transform.position = new Vector3(0, 5, 0);
		Engine.Frame(0.1f);
		// In the air the full-suspension point is 5 - 0.5 = 4.5. A 0.1 s frame moves the wheel a
		// tenth of the way there from 0.8.
		Assert.Equal(0.8f + (4.5f - 0.8f) * 0.1f, wheel.transform.position.y, 4);
	}

	[Fact]
	public void TurnTriggerStepsTheMotorbikesYawWhileKinematic() {
		GameObject turn = Make("Turn");
		turn.AddComponent<MotorDondur>();
		GameObject rock = Make("Rock");
		rock.AddComponent<Rigidbody>();
		turn.SendMessage("OnTriggerEnter", rock.AddComponent<Collider>());
		Assert.False(rock.GetComponent<Rigidbody>().isKinematic);
		GameObject bike = Make("Bike", null, "Motor");
		Rigidbody body = bike.AddComponent<Rigidbody>();
		turn.SendMessage("OnTriggerEnter", bike.AddComponent<Collider>());
		// Only the bike is made kinematic. It is yawed 10 degrees at once, then 10 more each frame
		// up to 60, and is released on the frame after that.
		Assert.True(body.isKinematic);
		Assert.Equal(10, bike.transform.localEulerAngles.y, 3);
		Frames(5);
		Assert.Equal(60, bike.transform.localEulerAngles.y, 3);
		Assert.True(body.isKinematic);
		Engine.Frame();
		Assert.False(body.isKinematic);
		Assert.Equal(0, rock.transform.localEulerAngles.y);
	}

	[Fact]
	public void PistonRetractsThenStrikesAndClampsAtItsStart() {
		GameObject piston = Make("Piston");
		piston.AddComponent<MaviDarbe>();
		Engine.Frame(0.1f);
		float z = piston.transform.localPosition.z;
		Assert.InRange(z, -2, 0);
		// The piston first retracts, going down every 0.1 s frame until it passes -1.9. Then it
		// strikes forward 0.3 per frame until it is clamped at 0.
		for (int i = 0; i < 100 && z >= -1.9f; i++) {
			Engine.Frame(0.1f);
			Assert.True(piston.transform.localPosition.z < z);
			z = piston.transform.localPosition.z;
		}
		Engine.Frame(0.1f);
		Assert.Equal(z + 0.3f, piston.transform.localPosition.z, 4);
		Frames(6, 0.1f);
		Assert.Equal(0, piston.transform.localPosition.z);
	}

	[Fact]
	public void SpotFollowsTheSpotFoundAfterHalfASecond() {
		GameObject early = Make("Early");
		early.AddComponent<Spot>();
		Frames(30);
		GameObject spot = Make("Target", null, "Spot");
		spot.transform.position = new Vector3(3, 4, 5);
		GameObject late = Make("Late");
		late.AddComponent<Spot>();
		Frames(20);
		// Spot objects made before the target never follow it. A later one stays put for 20 frames
		// and sits on the target by 30.
		Assert.Equal(Vector3.zero, late.transform.position);
		Frames(10);
		Assert.Equal(spot.transform.position, late.transform.position);
		Assert.Equal(Vector3.zero, early.transform.position);
	}

	[Fact]
	public void DustEmitsByThePlayersSpeed() {
		Make("Rider", null, "Player").AddComponent<Rigidbody>().velocity = new Vector3(3, 4, 0);
		ParticleEmitter dust = Make("Dust").AddComponent<ParticleEmitter>();
		dust.gameObject.AddComponent<Particles>();
		Engine.Frame();
		// A speed of 5, from velocity (3, 4, 0), sets both the minimum and maximum emission to 16.
		Assert.Equal(16, dust.minEmission, 4);
		Assert.Equal(16, dust.maxEmission, 4);
	}

	[Fact]
	public void TextSizeFollowsTheScreenHeight() {
		GUIText text = Make("Text").AddComponent<GUIText>();
		text.gameObject.AddComponent<TextOran>().YOran = 0.05f;
		Engine.Frame();
		// 54 is 0.05 of a 1080-pixel screen height.
		Assert.Equal(54, text.fontSize);
	}
}
