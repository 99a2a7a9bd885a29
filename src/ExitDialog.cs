/*
 * Slides a dialog to the origin when Escape is held, marks it open in GameManager and turns off
 * the btnPlay and btnRateUs buttons so the menu behind can't be pressed. BtnNo and BtnRate undo
 * all three and slide the dialog to x = 10; BtnYes quits.
 */
using UnityEngine;

public class ExitDialog : MonoBehaviour
{
	void Update(){
		// GetKey is true on every frame the key is held, so the tween and the flag and button
		// changes repeat each frame.
		if (Input.GetKey (KeyCode.Escape)) {
			iTween.MoveTo (gameObject, iTween.Hash ("position", new Vector3 (0f, 0f, 0f), "easeType", iTween.EaseType.easeOutQuad, "time", 0.3f, "oncomplete", "", "oncompletetarget", gameObject));
			GameManager.Instance.b_ExitDialogEnable = true;
			GameObject.Find ("btnPlay").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("btnRateUs").GetComponent<tk2dButton> ().enabled = false;
		}
	}

	//If yes
	void BtnYes(){
		// Application.Quit has no effect in the editor.
		Application.Quit ();
	}

	void BtnNo(){
		GameManager.Instance.b_ExitDialogEnable = false;
		GameObject.Find ("btnPlay").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("btnRateUs").GetComponent<tk2dButton> ().enabled = true;
		iTween.MoveTo (gameObject, iTween.Hash ("position", new Vector3 (10f, 0f, 0f), "easeType", iTween.EaseType.easeOutQuad, "time", 0.3f, "oncomplete", "", "oncompletetarget", gameObject));


	}

	void BtnRate(){
		GameManager.Instance.b_ExitDialogEnable = false;
		GameObject.Find ("btnPlay").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("btnRateUs").GetComponent<tk2dButton> ().enabled = true;
		iTween.MoveTo (gameObject, iTween.Hash ("position", new Vector3 (10f, 0f, 0f), "easeType", iTween.EaseType.easeOutQuad, "time", 0.3f, "oncomplete", "", "oncompletetarget", gameObject));
	}


}
