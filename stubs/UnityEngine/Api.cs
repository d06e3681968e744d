// Stand-in for the parts of Unity's API the game's scripts, iTween and Drag call: engine
// components, Camera, Input, Time, PlayerPrefs, Debug, scene loading and UI Button. Each keeps
// Unity's defaults; what a player would see or hear is printed by Engine.Print. Not Unity itself.
using System.Collections.Generic;

namespace UnityEngine
{
	public class SpriteRenderer : Component
	{
		public bool enabled = true;
		public Color color = new Color (1f, 1f, 1f, 1f);
		public int sortingOrder;
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		public void Play () { isPlaying = true; Engine.Print ("sound " + name); }
		public void Stop () { isPlaying = false; }
	}

	public class ParticleSystem : Component
	{
		public void Play () { Engine.Print ("particles " + name); }
		public void Stop () { }
	}

	public class BoxCollider : Component
	{
		public bool enabled = true;
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
	}

	public class Animator : Behaviour
	{
	}

	// One orthographic camera at the origin, 5 world units half-height, 960 x 640 pixels.
	public class Camera
	{
		const float PixelWidth = 960f, PixelHeight = 640f, HalfHeight = 5f;

		public static Camera main { get; internal set; }
		public float aspect = PixelWidth / PixelHeight;

		public Vector3 ScreenToWorldPoint (Vector3 screen)
		{
			return new Vector3 ((screen.x / PixelWidth * 2f - 1f) * HalfHeight * aspect, (screen.y / PixelHeight * 2f - 1f) * HalfHeight, screen.z);
		}

		// Host hook: where a world point shows on the screen.
		public Vector3 WorldToScreenPoint (Vector3 world)
		{
			return new Vector3 ((world.x / (HalfHeight * aspect) + 1f) / 2f * PixelWidth, (world.y / HalfHeight + 1f) / 2f * PixelHeight, world.z);
		}
	}

	public static class Input
	{
		// Set by the host: where the player's pointer is, in pixels.
		public static Vector3 mousePosition;
	}

	public static class Time
	{
		public static float deltaTime { get { return Engine.FrameTime; } }
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> values = new Dictionary<string, int> ();

		public static int GetInt (string key)
		{
			int value;
			return values.TryGetValue (key, out value) ? value : 0;
		}

		public static void SetInt (string key, int value) { values [key] = value; }
	}

	public static class Debug
	{
		public static void Log (object message) { Engine.Print ("log " + message); }
	}

	// The load takes effect at the end of the frame.
	public static class Application
	{
		public static void LoadLevel (int index) { Engine.RequestLoad (index); }
	}

	// Empty: only named by a using alias in the scripts.
	public static class Random
	{
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene (string sceneName) { Engine.RequestLoad (sceneName); }
		public static void LoadScene (int sceneBuildIndex) { Engine.RequestLoad (sceneBuildIndex); }
	}
}

namespace UnityEngine.UI
{
	public class Button : Behaviour
	{
		public bool interactable = true;
	}
}
