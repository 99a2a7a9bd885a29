// Plain stand-in for the Unity engine (not rebuilt): time, input, the camera, the screen, the
// application, the log and the components that draw, play and collide, with nothing drawn or heard.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float time {
			get { return Engine.time; }
		}

		public static float deltaTime {
			get { return Engine.FrameTime; }
		}
	}

	public enum KeyCode
	{
		Escape
	}

	public static class Input
	{
		public static Vector3 mousePosition {
			get { return Engine.MousePosition (); }
		}

		public static bool GetKey (KeyCode key)
		{
			return Engine.KeysHeld.Contains (key);
		}
	}

	public class Camera : Behaviour
	{
		public static Camera main {
			get { return Engine.objects.Select (gameObject => gameObject.GetComponent<Camera> ()).FirstOrDefault (camera => camera != null); }
		}

		/// <summary>
		/// Screen and world points are the same here.
		/// </summary>
		public Vector3 ScreenToWorldPoint (Vector3 position)
		{
			return position;
		}
	}

	public enum ScreenOrientation
	{
		Unknown,
		LandscapeLeft
	}

	public static class Screen
	{
		public static bool fullScreen = true;
		public static ScreenOrientation orientation;
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public static class Application
	{
		public static int loadedLevel {
			get { return Engine.loadedLevel; }
		}

		/// <summary>
		/// The level loads at the end of the frame.
		/// </summary>
		public static void LoadLevel (int index)
		{
			Engine.AskLoad (index);
		}

		public static void Quit ()
		{
			Engine.HasQuit = true;
			Engine.Report ("[quit]");
		}

		public static void OpenURL (string url)
		{
			Engine.Report ("[open " + url + "]");
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Engine.Report (message == null ? "Null" : message.ToString ());
		}
	}

	public class Material
	{
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2> ();

		public Vector2 GetTextureOffset (string name)
		{
			return offsets.TryGetValue (name, out Vector2 offset) ? offset : new Vector2 (0f, 0f);
		}

		public void SetTextureOffset (string name, Vector2 offset)
		{
			offsets [name] = offset;
		}
	}

	public class Renderer : Component
	{
		public Material sharedMaterial;
		public int sortingOrder;
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
		}

		public void Stop ()
		{
			isPlaying = false;
		}
	}

	public class AudioSource : Behaviour
	{
		/// <summary>
		/// Nothing is heard here.
		/// </summary>
		public void Play ()
		{
		}
	}

	public class BoxCollider : Component
	{
	}

	public class WaitForSeconds
	{
		public WaitForSeconds (float seconds)
		{
		}
	}
}
