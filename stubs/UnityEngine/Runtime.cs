// Stand-in for the Unity engine's services the game's scripts call: time, saved preferences,
// input, scenes, sound, animation, materials and the immediate-mode GUI. Nothing is drawn or
// heard; state is kept so that the scripts (and the host, through Engine.cs) can read it back.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1f;

		/// <summary>
		/// The frame's seconds times timeScale.
		/// </summary>
		public static float deltaTime { get; internal set; }

		/// <summary>
		/// Scaled seconds since the start.
		/// </summary>
		public static float time { get; internal set; }
	}

	/// <summary>
	/// Kept in memory for the life of the process.
	/// </summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue = 0)
		{
			int value;
			return ints.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}

		public static void DeleteAll()
		{
			ints.Clear();
		}
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public static class QualitySettings
	{
		static int level;

		public static void SetQualityLevel(int index, bool applyExpensiveChanges = true)
		{
			level = index;
		}

		public static int GetQualityLevel()
		{
			return level;
		}
	}

	public static class Screen
	{
		public static int width = 1920, height = 1080;
	}

	public static class RenderSettings
	{
		public static Material skybox = new Material();
	}

	public enum KeyCode { W, A, S, D }

	public static class Input
	{
		/// <summary>
		/// True during the frame after Engine.Press(key).
		/// </summary>
		public static bool GetKeyDown(KeyCode key)
		{
			return Engine.keysDown.Contains(key);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Application
	{
		public static string identifier = "com.DefaultCompany.Game";

		public static int loadedLevel
		{
			get { return SceneManager.GetActiveScene().buildIndex; }
		}

		public static void LoadLevel(string name)
		{
			SceneManager.LoadScene(name);
		}

		public static void LoadLevel(int index)
		{
			SceneManager.LoadScene(Engine.sceneNames[index]);
		}

		/// <summary>
		/// Sends OnApplicationQuit to every script and stops the frame loop.
		/// </summary>
		public static void Quit()
		{
			Debug.Log("Application.Quit");
			Engine.quit = true;
			foreach (GameObject go in Engine.objects.ToArray())
			{
				go.SendMessage("OnApplicationQuit");
			}
		}

		public static void OpenURL(string url)
		{
			Debug.Log("Application.OpenURL " + url);
		}
	}

	public class AudioClip : Object
	{
	}

	/// <summary>
	/// Plays nothing; a source is playing from Play until Stop.
	/// </summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop, playOnAwake;
		public float volume = 1f;

		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	/// <summary>
	/// Keeps its bool parameters; no animation is played.
	/// </summary>
	public class Animator : Behaviour
	{
		Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value)
		{
			bools[name] = value;
		}

		public bool GetBool(string name)
		{
			bool value;
			return bools.TryGetValue(name, out value) && value;
		}

		internal override Component CopyTo(GameObject owner)
		{
			Animator copy = (Animator)base.CopyTo(owner);
			copy.bools = new Dictionary<string, bool>(bools);
			return copy;
		}
	}

	public class Collider : Component
	{
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class Material : Object
	{
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

		public void SetFloat(string name, float value) { floats[name] = value; }
		public float GetFloat(string name) { float value; floats.TryGetValue(name, out value); return value; }
		public void SetTextureOffset(string name, Vector2 value) { offsets[name] = value; }
		public Vector2 GetTextureOffset(string name) { Vector2 value; offsets.TryGetValue(name, out value); return value; }
	}

	public enum TextAnchor { UpperLeft }

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public TextAnchor alignment;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}

	/// <summary>
	/// Nothing is drawn: labels are kept for the host, which also types into text fields and
	/// clicks buttons through Engine.Type and Engine.Click.
	/// </summary>
	public static class GUI
	{
		public static void Label(Rect position, string text, GUIStyle style)
		{
			Engine.labels.Add(text);
		}
	}

	public static class GUILayout
	{
		public static void Label(string text)
		{
			Engine.labels.Add(text);
		}

		public static string TextField(string text)
		{
			string typed = Engine.typed;
			Engine.typed = null;
			return typed ?? text;
		}

		public static bool Button(string text)
		{
			if (Engine.clicked != text)
			{
				return false;
			}
			Engine.clicked = null;
			return true;
		}

		public static void Space(float pixels)
		{
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}
}

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode { Single, Additive }

	public struct Scene
	{
		public string name { get; internal set; }
		public int buildIndex { get; internal set; }
	}

	/// <summary>
	/// A load takes effect at the start of the next frame; sceneLoaded then lets the host build
	/// the scene's objects.
	/// </summary>
	public static class SceneManager
	{
		public static event Action<Scene, LoadSceneMode> sceneLoaded;

		public static void LoadScene(string sceneName, LoadSceneMode mode = LoadSceneMode.Single)
		{
			Engine.loads.Add(new KeyValuePair<string, LoadSceneMode>(sceneName, mode));
		}

		public static Scene GetActiveScene()
		{
			return Engine.activeScene;
		}

		internal static void Loaded(Scene scene, LoadSceneMode mode)
		{
			if (sceneLoaded != null)
			{
				sceneLoaded(scene, mode);
			}
		}

		internal static void Reset()
		{
			sceneLoaded = null;
		}
	}
}

// Only named in `using` lines of the game's scripts.
namespace UnityEngine.EventSystems { }
namespace UnityEngine.Advertisements { }
