// Small working replacement of 2D Toolkit's text mesh (outside code, not on any registry): the class
// that TimeHandler looks for, with no text drawn.
using UnityEngine;

public class tk2dTextMesh : MonoBehaviour
{
}
