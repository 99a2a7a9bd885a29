// Small working replacement of 2D Toolkit's button (outside code, not on any registry): a click on the
// object's collider, while the button is enabled, sends its message to its target object, with its
// value where it carries one.
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName = "";
	public object messageValue;

	void OnMouseUpAsButton ()
	{
		if (!enabled || targetObject == null || messageName == "") {
			return;
		}
		if (messageValue == null) {
			targetObject.SendMessage (messageName);
		} else {
			targetObject.SendMessage (messageName, messageValue);
		}
	}
}
