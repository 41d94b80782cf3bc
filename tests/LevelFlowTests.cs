/*
 * Exercises level flow, menus, restart and ads, scoring and dialogs through the Host harness. Each
 * test builds objects with Make and advances the engine with Engine.Frame or Frames. It then reads
 * the outcome back from PlayerPrefs, RenderSettings, Time.timeScale, active flags and the captured
 * log. Some tests first point Application.buildLevel at Levels.Build and load level 0, after which
 * they look up the Motor, Restart and Loading objects by name. Static flags such as
 * OyunMenu.Finished, OyunMenu.Occurred and LevelManager.Menu are set inside a test, so each test
 * resets any flag it needs cleared.
 */
using UnityEngine;
using Xunit;

public class LevelFlowTests : Host {
	[Fact]
	public void CheckpointIsSavedWhenTheMotorbikeEntersOnly() {
		// Loading level 3 first makes it the loaded level, which the save point is expected to
		// store under the Level key.
		Application.LoadLevel(3);
		Engine.Frame();
		GameObject save = Make("SavePoint");
		save.transform.position = new Vector3(4, 5, 6);
		save.AddComponent<SavePoint>();
		// A collider on an object not made with Motor as Make's third argument must write no keys
		// at all.
		save.SendMessage("OnTriggerEnter", Make("Rock").AddComponent<Collider>());
		Assert.False(PlayerPrefs.HasKey("PX"));
		save.SendMessage("OnTriggerEnter", Make("Bike", null, "Motor").AddComponent<Collider>());
		Assert.Equal(new[] { 4f, 5f, 6f }, new[] { PlayerPrefs.GetFloat("PX"), PlayerPrefs.GetFloat("PY"), PlayerPrefs.GetFloat("PZ") });
		Assert.Equal(3, PlayerPrefs.GetInt("Level"));
	}

	/// <summary>
	/// Builds a parent with two inactive children, Easy at index 0 and Hard at index 1, and adds
	/// LevelSet only after both children exist.
	/// </summary>
	static GameObject LevelSet() {
		GameObject set = Make("Set");
		Make("Easy", set).SetActive(false);
		Make("Hard", set).SetActive(false);
		set.AddComponent<LevelSet>();
		return set;
	}

	[Fact]
	public void LevelChoiceFollowsCareerProgressOrTheStoredLevelAndSetsTheLook() {
		PlayerPrefs.SetInt("Level", 5);
		GameObject stored = LevelSet();
		// This frame lets the first set do its setup while only Level 5 is stored. Without it,
		// that set would also see Mode set to Career.
		Engine.Frame();
		PlayerPrefs.SetString("Mode", "Career");
		GameObject career = LevelSet();
		LevelChooser look = Make("Look").AddComponent<LevelChooser>();
		look.FogColor = Color.red;
		look.FogDenst = 0.3f;
		look.Ambient = new Color(0, 0, 1);
		look.sky = new Material();
		Engine.Frame();
		// With Level 5 stored, the first set shows its second child. Under Career mode with no
		// Career key, the second set shows its first child.
		Assert.True(stored.transform.GetChild(1).gameObject.activeSelf);
		Assert.False(stored.transform.GetChild(0).gameObject.activeSelf);
		Assert.True(career.transform.GetChild(0).gameObject.activeSelf);
		Assert.False(career.transform.GetChild(1).gameObject.activeSelf);
		// LevelChooser's fields end up in RenderSettings after a single frame.
		Assert.Equal(Color.red, RenderSettings.fogColor);
		Assert.Equal(0.3f, RenderSettings.fogDensity);
		Assert.Equal(look.Ambient, RenderSettings.ambientLight);
		Assert.Same(look.sky, RenderSettings.skybox);
	}

	[Fact]
	public void PenaltyTakesPointsAndItsTextGrowsFadesRisesAndGoes() {
		GameObject prefab = Make("Penalty");
		GameObject text = Make("Text", prefab);
		text.AddComponent<GUIText>();
		text.AddComponent<ScoreKillText>();
		// The prefab is registered with the harness so that ScoreKill's copy can be found by the
		// name Penalty(Clone).
		Engine.Prefab(prefab);
		LevelManager manager = Make("Manager", Make("Level")).AddComponent<LevelManager>();
		manager.ScoreKillPrefab = prefab;
		manager.gameObject.SendMessage("ScoreKill");
		// score is private, so it is read through reflection. One ScoreKill takes it from 0 to
		// -1000.
		Assert.Equal(-1000f, typeof(LevelManager).GetField("score", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(manager));
		GameObject copy = GameObject.Find("Penalty(Clone)");
		Assert.Equal(Vector3.zero, copy.transform.position);
		// After 50 frames the text is mid-animation: it is larger than its start, partly faded and
		// partly risen. Thirty more frames destroy the clone, which Assert.False detects through
		// Unity's bool conversion.
		Frames(50);
		GUIText shown = copy.transform.GetChild(0).GetComponent<GUIText>();
		Assert.InRange(shown.fontSize, 55, 107);
		Assert.InRange(shown.color.a, 0.01f, 0.99f);
		Assert.InRange(copy.transform.GetChild(0).localPosition.y, 0.01f, 0.64f);
		Frames(30);
		Assert.False(copy);
	}

	[Fact]
	public void PauseMenuSlowsTimeAndShowsItsPartsByTheGamesState() {
		GameObject menu = Make("Menu");
		// Part order matters for the bool arrays below: Main, Finished, Retry.
		GameObject[] parts = { Make("Main", menu), Make("Finished", menu), Make("Retry", menu) };
		menu.AddComponent<OyunMenu>();
		GameObject toggle = Make("Toggle");
		toggle.AddComponent<OyunMenuToggle>();
		Engine.Frame();
		toggle.SendMessage("OnMouseDown");
		Engine.Frame();
		Assert.True(Time.timeScale < 1);
		// An ordinary pause shows Main and Retry.
		Assert.Equal(new[] { true, false, true }, System.Array.ConvertAll(parts, p => p.activeSelf));
		OyunMenu.Finished = true;
		Engine.Frame();
		Assert.Equal(new[] { true, true, false }, System.Array.ConvertAll(parts, p => p.activeSelf));
		OyunMenu.Finished = false;
		// Occurred stays set for one frame only, and the frame run while it is set leaves just
		// Main showing.
		OyunMenu.Occurred = true;
		Engine.Frame();
		OyunMenu.Occurred = false;
		Assert.Equal(new[] { true, false, false }, System.Array.ConvertAll(parts, p => p.activeSelf));
		// A second click on the toggle restores full time and hides every part.
		toggle.SendMessage("OnMouseDown");
		Engine.Frame();
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(new[] { false, false, false }, System.Array.ConvertAll(parts, p => p.activeSelf));
	}

	[Fact]
	public void RestartClicksShowsLoadingAndReloadsTheLevel() {
		Application.buildLevel = Levels.Build;
		Application.LoadLevel(0);
		Engine.Frame();
		GameObject bike = GameObject.Find("Motor");
		Time.timeScale = 0.5f;
		LevelManager.Menu = true;
		// The click plays the sound, logs the unreceived nonmob message, restores time scale and
		// clears Menu at once. The reload itself waits for the next frame.
		GameObject.Find("Restart").SendMessage("OnMouseDown");
		Assert.Contains("Ses plays click", log.ToString());
		Assert.Contains("SendMessage nonmob has no receiver!", log.ToString());
		Assert.Equal(1, Time.timeScale);
		Assert.False(LevelManager.Menu);
		Transform loading = GameObject.Find("Loading").transform;
		Assert.Equal(0.5f, loading.GetChild(0).position.y);
		Assert.Equal(0.5f, loading.GetChild(1).position.y);
		Engine.Frame();
		Assert.False(bike);
		Assert.NotNull(GameObject.Find("Motor"));
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void RestartShowsAnAdOnlyAfter45SecondsAndOnEverySecondRestart() {
		Application.buildLevel = Levels.Build;
		Application.LoadLevel(0);
		Engine.Frame();
		GameObject.Find("Restart").SendMessage("OnMouseDown");
		Assert.Equal(0, PlayerPrefs.GetInt("reklamint"));
		// Forty-six one-second frames pass the 45-second gap. Restarts then count up in reklamint,
		// and the second counted restart shows the ad, resets the count to 0 and stores the time
		// in rek.
		Frames(46, 1);
		GameObject.Find("Restart").SendMessage("OnMouseDown");
		Assert.Equal(1, PlayerPrefs.GetInt("reklamint"));
		Assert.DoesNotContain("ad:", log.ToString());
		Engine.Frame();
		GameObject.Find("Restart").SendMessage("OnMouseDown");
		Assert.Contains("ad: one would show now", log.ToString());
		Assert.Equal(0, PlayerPrefs.GetInt("reklamint"));
		Assert.Equal(Time.time, PlayerPrefs.GetFloat("rek"));
	}

	[Fact]
	public void RestartAndNextLevelButtonsLoadTheirLevel() {
		Application.LoadLevel(4);
		Engine.Frame();
		Make("Again").AddComponent<RestartButton>();
		Time.timeScale = 0.3f;
		LevelManager.Menu = true;
		GameObject.Find("Again").SendMessage("OnMouseDown");
		Engine.Frame();
		Assert.Equal(4, Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);
		Assert.False(LevelManager.Menu);
		// The reload destroys the Again object along with the rest of level 4.
		Assert.Null(GameObject.Find("Again"));
		Make("Next").AddComponent<NextLevelButton>().gameObject.SendMessage("OnMouseDown");
		Engine.Frame();
		// NextLevelButton loads the loaded level plus one, so 4 becomes 5.
		Assert.Equal(5, Application.loadedLevel);
	}

	[Fact]
	public void LoadingBarStartsEmptyAndGrowsFromTheLeft() {
		GameObject bar = Make("Bar");
		bar.AddComponent<FakeBar>();
		Engine.Frame();
		Assert.Equal(0.04f, bar.transform.localScale.x, 4);
		Frames(100);
		Assert.InRange(bar.transform.localScale.x, 0.9f, 0.999f);
		// Position x equal to half the scale keeps the bar's left edge at 0. For example, a scale
		// of 0.95 sits at 0.475.
		Assert.Equal(bar.transform.localScale.x / 2, bar.transform.localPosition.x);
	}

	[Fact]
	public void MainDialogClosesOnClickOrAtOnceWhenRookIsOverOne() {
		// Levels.Motorbike supplies the Ses object whose click shows up in the log.
		Levels.Motorbike();
		PlayerPrefs.SetInt("rook", 1);
		GameObject kept = Make("Dialog");
		Make("Close", kept).AddComponent<CLoseDialogMain>();
		Engine.Frame();
		PlayerPrefs.SetInt("rook", 2);
		GameObject gone = Make("Dialog2");
		Make("Close", gone).AddComponent<CLoseDialogMain>();
		Engine.Frame();
		// With rook at 2 the dialog closes on its own first frame. With rook at 1 it waits for a
		// click on its Close child.
		Assert.False(gone);
		Assert.True(kept);
		kept.transform.GetChild(0).gameObject.SendMessage("OnMouseDown");
		Assert.Contains("Ses plays click", log.ToString());
		Assert.False(kept);
	}

	[Fact]
	public void ScenarioDialogSwitchesToCareerAndCountsAds() {
		Levels.Motorbike();
		PlayerPrefs.SetInt("Career", 7);
		GameObject close = Make("Scenario");
		close.AddComponent<closeScenerioDialog>();
		close.SendMessage("OnMouseDown");
		Assert.Contains("Ses plays click", log.ToString());
		Assert.Equal(7, PlayerPrefs.GetInt("Level"));
		Assert.Equal("Career", PlayerPrefs.GetString("Mode"));
		// One click copies Career 7 into Level, sets Mode to Career and state to 3. The ad appears
		// only on the second click, which resets reklamint to 0.
		Assert.Equal(3, GuiManager.state);
		Assert.DoesNotContain("ad:", log.ToString());
		close.SendMessage("OnMouseDown");
		Assert.Contains("ad: one would show now", log.ToString());
		Assert.Equal(0, PlayerPrefs.GetInt("reklamint"));
	}

	[Fact]
	public void ClickSoundPlaysItsClipOnce() {
		Levels.Motorbike();
		GameObject.Find("Ses").SendMessage("Click");
		// Exact equality shows that Click logs exactly one line.
		Assert.Equal("Ses plays click" + System.Environment.NewLine, log.ToString());
	}
}
