// Plain stand-in for the Unity engine (not rebuilt): the host side of it. This is not Unity's API
// but what the host program (player/) and the tests call to run the game headless, frame by frame:
// levels, the mouse, the keys and what the engine reports.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 1f / 60f;

		/// <summary>
		/// The pointer reaches only this far either side of the camera.
		/// </summary>
		static readonly Vector2 view = new Vector2 (5.5f, 3.2f);

		public static Action<int> BuildLevel;
		public static Action<string> Reported;
		public static Vector3 Pointer;
		public static bool ButtonHeld;
		public static readonly HashSet<KeyCode> KeysHeld = new HashSet<KeyCode> ();
		public static bool HasQuit;

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Object> doomed = new List<Object> ();
		internal static float time;
		internal static int loadedLevel;
		static int levelToLoad = -1;
		static GameObject pressed;
		static bool wasHeld;

		public static void Report (string text)
		{
			if (Reported != null) {
				Reported (text);
			}
		}

		/// <summary>
		/// Every object of the level goes, then the host builds the new level's objects.
		/// </summary>
		public static void LoadLevel (int level)
		{
			foreach (GameObject gameObject in objects.ToArray ()) {
				gameObject.Remove ();
			}
			doomed.Clear ();
			pressed = null;
			levelToLoad = -1;
			loadedLevel = level;
			Report ("[level " + level + "]");
			BuildLevel (level);
		}

		internal static void AskLoad (int level)
		{
			levelToLoad = level;
		}

		public static void Frame ()
		{
			time += FrameTime;
			foreach (MonoBehaviour script in Scripts ()) {
				if (!script.started && script.enabled) {
					script.started = true;
					script.Call ("Start");
				}
			}
			Mouse ();
			foreach (MonoBehaviour script in Scripts ()) {
				if (script.started && script.enabled) {
					script.Call ("Update");
				}
			}
			foreach (Object gone in doomed.ToArray ()) {
				gone.Remove ();
			}
			doomed.Clear ();
			if (levelToLoad >= 0) {
				LoadLevel (levelToLoad);
			}
		}

		static List<MonoBehaviour> Scripts ()
		{
			return objects.SelectMany (gameObject => gameObject.components.OfType<MonoBehaviour> ()).ToList ();
		}

		internal static Vector3 MousePosition ()
		{
			Camera camera = Camera.main;
			if (camera == null) {
				return Pointer;
			}
			Vector3 middle = camera.transform.position;
			return new Vector3 (Math.Clamp (Pointer.x, middle.x - view.x, middle.x + view.x), Math.Clamp (Pointer.y, middle.y - view.y, middle.y + view.y), Pointer.z);
		}

		static void Mouse ()
		{
			if (ButtonHeld && !wasHeld) {
				pressed = Under (MousePosition ());
				if (pressed != null) {
					pressed.Message ("OnMouseDown");
				}
			} else if (ButtonHeld && pressed != null) {
				pressed.Message ("OnMouseDrag");
			} else if (!ButtonHeld && pressed != null) {
				pressed.Message ("OnMouseUp");
				if (Under (MousePosition ()) == pressed) {
					pressed.Message ("OnMouseUpAsButton");
				}
				pressed = null;
			}
			wasHeld = ButtonHeld;
		}

		/// <summary>
		/// The object whose box collider holds the point; where boxes overlap, the one whose middle is
		/// nearest.
		/// </summary>
		static GameObject Under (Vector3 point)
		{
			return objects.Where (gameObject => !gameObject.doomed && gameObject.GetComponent<BoxCollider> () is BoxCollider box && !box.doomed && gameObject.transform.Holds (point))
				.OrderBy (gameObject => (gameObject.transform.position - point).magnitude).FirstOrDefault ();
		}
	}
}
