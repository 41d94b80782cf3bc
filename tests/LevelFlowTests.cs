using UnityEngine;
using Xunit;

public class LevelFlowTests : Host {
	[Fact]
	public void CheckpointIsSavedWhenTheMotorbikeEntersOnly() {
		Application.LoadLevel(3);
		Engine.Frame();
		GameObject save = Make("SavePoint");
		save.transform.position = new Vector3(4, 5, 6);
		save.AddComponent<SavePoint>();
		save.SendMessage("OnTriggerEnter", Make("Rock").AddComponent<Collider>());
		Assert.False(PlayerPrefs.HasKey("PX"));
		save.SendMessage("OnTriggerEnter", Make("Bike", null, "Motor").AddComponent<Collider>());
		Assert.Equal(new[] { 4f, 5f, 6f }, new[] { PlayerPrefs.GetFloat("PX"), PlayerPrefs.GetFloat("PY"), PlayerPrefs.GetFloat("PZ") });
		Assert.Equal(3, PlayerPrefs.GetInt("Level"));
	}
}
