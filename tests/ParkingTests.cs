/*
 * Tests the parking game's GameManger, which seeds and keeps best times in PlayerPrefs and
 * outlives level loads, and the car's VehiclePlay parking flow in the scene from Levels.Parking.
 * Park sets GamePlay.maxReachCount and then sends OnTriggerStay for Spot1 every frame until
 * isReached is set, stopping after at most 200 frames. Tests read static state such as
 * GamePlay.reachCount and VehiclePlay.isLoading directly.
 */
using EVP;
using TorraRa;
using UnityEngine;
using Xunit;

public class ParkingTests : Host {
	[Fact]
	public void FirstGameMangerSetsDefaultsAndSurvivesLoadsWhileACopyGoes() {
		PlayerPrefs.SetFloat("BestScore2", 100);
		GameManger first = Make("Manager").AddComponent<GameManger>();
		Engine.Frame();
		Assert.True(PlayerPrefs.HasKey("FirstBestScore"));
		Assert.Equal(500, PlayerPrefs.GetFloat("BestScore1"));
		// Each level key gets a default of 500, except keys already stored, so BestScore2 keeps
		// its 100.
		Assert.Equal(100, PlayerPrefs.GetFloat("BestScore2"));
		Assert.Equal(500, PlayerPrefs.GetFloat("BestScore20"));
		GameObject copy = Make("Copy");
		copy.AddComponent<GameManger>();
		Engine.Frame();
		// A second GameManger destroys itself on its first frame. The first one survives LoadLevel
		// and stays Instance.
		Assert.False(copy);
		Application.LoadLevel(1);
		Engine.Frame();
		Assert.True(first);
		Assert.Same(first, GameManger.Instance);
	}

	[Fact]
	public void BestTimeKeepsOnlyALowerTimeForTheCurrentLevel() {
		GameManger manager = Make("Manager").AddComponent<GameManger>();
		Engine.Frame();
		manager.SetCurrentLevel(3);
		Assert.Equal(3, manager.GetCurrentLevel());
		manager.SetBestScore(42);
		manager.SetBestScore(60);
		// Only a lower time replaces the stored one, so 42 stays after 60. Other levels keep their
		// default.
		Assert.Equal(42, PlayerPrefs.GetFloat("BestScore3"));
		Assert.Equal(500, PlayerPrefs.GetFloat("BestScore2"));
		PlayerPrefs.SetFloat("BestScore3", 30);
		// GetBestScore reads the key each time, so a value written straight to PlayerPrefs is what
		// it returns.
		Assert.Equal(30, manager.GetBestScore());
	}

	GameObject car;
	VehiclePlay play;
	Collider spot;

	void Park(int spots) {
		Levels.Parking();
		// With maxReachCount at 1, the first parked spot is also the last.
		GameObject.Find("MainCamera").GetComponent<GamePlay>().maxReachCount = spots;
		car = GameObject.Find("Car");
		play = car.GetComponent<VehiclePlay>();
		play.alignBtn = Make("Align");
		play.alignBtn.SetActive(false);
		spot = GameObject.Find("Spot1").GetComponent<Collider>();
		Engine.Frame();
		for (int i = 0; i < 200 && !play.isReached; i++) {
			car.SendMessage("OnTriggerStay", spot);
			Engine.Frame();
		}
	}

	[Fact]
	public void StayingInTheSpotParksTheCarAndTheUiComesBackLater() {
		Park(2);
		Assert.Equal(1, GamePlay.reachCount);
		Assert.True(play.alignBtn.activeSelf);
		Assert.Equal("Untagged", car.transform.FindChild("MeshCollider").gameObject.tag);
		Assert.Null(GameObject.Find("Arrow"));
		Assert.Equal(0, play.parkingProgress.fillAmount);
		Assert.True(car.GetComponent<RigidbodyPause>().pause);
		Assert.True(car.GetComponent<Rigidbody>().isKinematic);
		// Parking resets progress, pauses and freezes the car, and snaps it to (5, 0, 12). The UI
		// returns between 90 and 105 frames later.
		Assert.Equal(new Vector3(5, 0, 12), car.transform.position);
		Assert.True(GameObject.Find("MainCamera").GetComponent<Camera>().enabled);
		Assert.Contains("Car plays parked", log.ToString());
		Assert.Null(GameObject.Find("UI"));
		Frames(90);
		Assert.Null(GameObject.Find("UI"));
		Frames(15);
		Assert.NotNull(GameObject.Find("UI"));
		Assert.NotNull(GameObject.Find("Arrow"));
	}

	[Fact]
	public void AfterTheLastSpotTheUiAndArrowStayHidden() {
		Park(1);
		Frames(120);
		Assert.Equal(1, GamePlay.reachCount);
		// After the last spot, the UI and the arrow stay hidden even after 120 frames.
		Assert.Null(GameObject.Find("UI"));
		Assert.Null(GameObject.Find("Arrow"));
	}

	[Fact]
	public void LeavingTheSpotDropsProgressAndTheTruckSetsLoading() {
		Levels.Parking();
		car = GameObject.Find("Car");
		play = car.GetComponent<VehiclePlay>();
		Collider truck = Make("TruckInner").AddComponent<Collider>();
		Engine.Frame();
		car.SendMessage("OnTriggerStay", GameObject.Find("Spot1").GetComponent<Collider>());
		car.SendMessage("OnTriggerStay", truck);
		// One stay in the spot fills progress to 0.006, and staying in TruckInner sets isLoading.
		// Leaving either trigger undoes its effect.
		Assert.Equal(0.006f, play.parkingProgress.fillAmount, 5);
		Assert.True(VehiclePlay.isLoading);
		car.SendMessage("OnTriggerExit", GameObject.Find("Spot1").GetComponent<Collider>());
		car.SendMessage("OnTriggerExit", truck);
		Assert.Equal(0, play.parkingProgress.fillAmount);
		Assert.False(VehiclePlay.isLoading);
	}

	[Fact]
	public void CarResetReturnsOnlyADrivenCar() {
		car = Make("Car");
		car.transform.position = new Vector3(1, 0, 2);
		car.transform.eulerAngles = new Vector3(0, 90, 0);
		play = car.AddComponent<VehiclePlay>();
		Engine.Frame();
		car.transform.position = new Vector3(7, 0, 7);
		car.transform.eulerAngles = Vector3.zero;
		play.CarReset();
		// CarReset does nothing until isDriving is set. After that it returns the car to the
		// position and yaw it had on its first frame.
		Assert.Equal(new Vector3(7, 0, 7), car.transform.position);
		play.isDriving = true;
		play.CarReset();
		Assert.Equal(new Vector3(1, 0, 2), car.transform.position);
		Assert.Equal(90, car.transform.eulerAngles.y, 3);
	}
}
