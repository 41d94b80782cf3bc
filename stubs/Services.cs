// Stand-in for the Unity engine's services (namespace UnityEngine): time, input that the host sets, PlayerPrefs
// in memory, level loading, the screen, the log, and the renderer, audio and legacy UI parts, which keep the
// values set on them and draw or play nothing.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public static class Time {
		public static float time, deltaTime, timeScale = 1;
	}

	public static class Input {
		static Dictionary<string, float> axes = new Dictionary<string, float>();
		static HashSet<string> held = new HashSet<string>();
		public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float v) ? v : 0; }
		public static bool GetKey(string name) { return held.Contains(name); }
		// The host's part: what the player holds.
		public static void SetAxis(string axisName, float value) { axes[axisName] = value; }
		public static void SetKey(string name, bool down) { if (down) held.Add(name); else held.Remove(name); }
		internal static void Clear() { axes.Clear(); held.Clear(); }
	}

	public static class PlayerPrefs {
		internal static Dictionary<string, object> values = new Dictionary<string, object>();
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static int GetInt(string key) { return values.TryGetValue(key, out object v) && v is int i ? i : 0; }
		public static float GetFloat(string key) { return values.TryGetValue(key, out object v) && v is float f ? f : 0; }
		public static string GetString(string key) { return values.TryGetValue(key, out object v) && v is string s ? s : ""; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static void Save() { }
	}

	public static class Application {
		public static int loadedLevel;
		internal static int pending = -1;
		// The host's part: builds the objects of the level being loaded.
		public static Action<int> buildLevel;
		// The level loads at the start of the next frame: every object not kept by DontDestroyOnLoad goes.
		public static void LoadLevel(int index) { pending = index; }
		internal static void LoadPending() {
			if (pending < 0)
				return;
			foreach (GameObject g in GameObject.scene.ToArray())
				if (!g.kept && g.transform.parent == null)
					Object.Destroy(g);
			loadedLevel = pending;
			pending = -1;
			buildLevel?.Invoke(loadedLevel);
		}
	}

	public static class Screen {
		public static int height = 1080;
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine("error: " + message); }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}

	public class Material : Object { }

	public static class RenderSettings {
		public static Color fogColor, ambientLight;
		public static float fogDensity;
		public static Material skybox;
	}

	public class GUIText : Behaviour {
		public int fontSize;
		public Color color = new Color(1, 1, 1);
	}

	public class ParticleEmitter : Component {
		public float minEmission, maxEmission;
	}

	public class Camera : Behaviour { }

	public class AudioClip : Object { }

	public class AudioSource : Behaviour {
		public void PlayOneShot(AudioClip clip) { Debug.Log(name + " plays " + clip.name); }
	}
}

namespace UnityEngine.UI {
	public class Image : Behaviour {
		float fill = 1;
		public float fillAmount { get { return fill; } set { fill = Mathf.Clamp01(value); } }
	}
}
