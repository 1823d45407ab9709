// Stand-in for the ControlFreak2 touch controls: the input state that the tutorial reads. The host
// sets it from typed input; a press lasts one frame. The tutorial imports three namespaces, so the
// three classes are spread over them.
using UnityEngine;

namespace ControlFreak2
{
	public class InputControl : MonoBehaviour
	{
		public bool firePress, jumpPress, zoomPress, grenadeHold, sprintHold;
		public float mouseWheel;
	}
}

namespace ControlFreak2.Internal
{
	public class TouchJoystick : MonoBehaviour
	{
		public bool joystickTouched;
	}
}

namespace ControlFreak2.Base
{
	public class TouchTrackPad : MonoBehaviour
	{
		public bool touched;

		public bool Pressed() => touched;
	}
}
