// The player builds each level in code when the game loads it, as Unity would load its scene: the
// objects that the scripts find by name, with their tags, components and buttons, placed where the
// scripts' zones expect them. Art is a blank placeholder: a sprite is its colour and order only.
using UnityEngine;

public static partial class Levels
{
	/// <summary>
	/// The background's material lives across loads, as a material of the project does.
	/// </summary>
	public static readonly Material background = new Material ();

	public static void Build (int level)
	{
		switch (level) {
		case 0:
			Menu ();
			break;
		case 1:
			Level1 ();
			break;
		case 2:
			Level2 ();
			break;
		case 3:
			Level3 ();
			break;
		case 4:
			Level4 ();
			break;
		case 5:
			Level5 ();
			break;
		case 6:
			Level6 ();
			break;
		case 7:
			Level7 ();
			break;
		}
	}

	static void Menu ()
	{
		new GameObject ("Main Camera").AddComponent<Camera> ();
		GameObject menu = Script<MainMenu> ("MainMenu");
		Button ("btnPlay", 0f, -0.5f, menu, "btnPlay").AddComponent<ScaleBtnEffect> ();
		Button ("btnRateUs", -4f, -2.5f, menu, "btnRateUs");
		GameObject dialog = Sprite ("ExitDialog", 10f, 0f);
		dialog.AddComponent<ExitDialog> ();
		Button ("BtnYes", -1.5f, -1.5f, dialog, "BtnYes", parent: dialog.transform);
		Button ("BtnNo", 1.5f, -1.5f, dialog, "BtnNo", parent: dialog.transform);
		Button ("BtnRate", 0f, -2.5f, dialog, "BtnRate", parent: dialog.transform);
		Script<Rotation> ("sunRays");
		Script<ScrollScript> ("clouds");
	}

	static void Level1 ()
	{
		new GameObject ("tk2dCamera").AddComponent<Camera> ();
		GameObject scene = Script<scene1> ("scene1");
		GameObject truck = Sprite ("truck", -8f, -1.135123f);
		Sprite ("tyer1", -1f, -0.6f, truck.transform).AddComponent<LoopRotate> ();
		Sprite ("tyer2", 1f, -0.6f, truck.transform).AddComponent<LoopRotate> ();
		new GameObject ("endparticles4").AddComponent<ParticleSystem> ();
		Button ("btnNext", 20f, 5f, scene, "btnNext");
		GameObject ground = new GameObject ("background");
		ground.AddComponent<Renderer> ().sharedMaterial = background;
		foreach (string name in new[] { "collision", "partical1" }) {
			GameObject particles = new GameObject (name);
			particles.AddComponent<ParticleSystem> ();
			particles.AddComponent<Renderer> ();
		}
		ground.AddComponent<bgScrollling> ().speed = 0.1f;
	}

	/// <summary>
	/// What the play levels share: a camera, the scene's script on an object named as its class, the
	/// arrow, the end particles, the click sound and a Next button parked right of the screen.
	/// </summary>
	static GameObject Scene<T> () where T : MonoBehaviour
	{
		new GameObject ("Main Camera").AddComponent<Camera> ();
		GameObject scene = Script<T> (typeof(T).Name);
		Sprite ("Arrow", 0f, 0f, 0f);
		new GameObject ("endparticles4").AddComponent<ParticleSystem> ();
		new GameObject ("clickSound").AddComponent<AudioSource> ();
		Button ("btnNext", 9f, 2.5f, scene, "btnNext");
		return scene;
	}

	/// <summary>
	/// The stains, numbered from 1, one at each x, y pair, with their hidden arrows just above them.
	/// </summary>
	static void Stains (params float[] places)
	{
		for (int i = 0; i < places.Length / 2; i++) {
			Sprite ("stain" + (i + 1), places [2 * i], places [2 * i + 1]);
			Sprite ("Arrow" + (i + 1), places [2 * i], places [2 * i + 1] + 0.7f, 0f);
		}
	}

	/// <summary>
	/// Five pieces of rubbish in a row from x, a step apart, each with the level's drag script.
	/// </summary>
	static void Rubbish<T> (float x, float step, float y) where T : Component
	{
		for (int i = 0; i < 5; i++) {
			Item ("garbeg" + (i + 1), "garbeg", x + step * i, y).AddComponent<T> ();
		}
	}

	static GameObject Script<T> (string name) where T : Component
	{
		GameObject gameObject = new GameObject (name);
		gameObject.AddComponent<T> ();
		return gameObject;
	}

	static GameObject Sprite (string name, float x, float y, Transform parent = null)
	{
		return Sprite (name, x, y, 1f, parent);
	}

	static GameObject Sprite (string name, float x, float y, float alpha, Transform parent = null)
	{
		GameObject sprite = new GameObject (name);
		sprite.transform.parent = parent;
		sprite.transform.localPosition = new Vector3 (x, y, 0f);
		sprite.AddComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, alpha);
		return sprite;
	}

	/// <summary>
	/// A tagged sprite with a collider, for the user to grab once a drag script is on it.
	/// </summary>
	static GameObject Item (string name, string tag, float x, float y, Transform parent = null)
	{
		GameObject item = Sprite (name, x, y, parent);
		item.tag = tag;
		item.AddComponent<BoxCollider> ();
		return item;
	}

	static GameObject Button (string name, float x, float y, GameObject target, string message, object value = null, bool enabled = true, Transform parent = null)
	{
		GameObject button = Sprite (name, x, y, parent);
		button.AddComponent<BoxCollider> ();
		tk2dButton tk2dButton = button.AddComponent<tk2dButton> ();
		tk2dButton.targetObject = target;
		tk2dButton.messageName = message;
		tk2dButton.messageValue = value;
		tk2dButton.enabled = enabled;
		return button;
	}
}
