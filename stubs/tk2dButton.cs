// Stand-in for tk2dButton, the third-party 2D toolkit's button: the scripts use only its enabled
// flag, which says whether the button takes taps. The host delivers a tap as the button's message.
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
}
