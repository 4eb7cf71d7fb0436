// Small working replacement for the touch joystick kit (outside code, not to be had): the joystick's
// two axes. Touch input is a device: the host calls the scripts' joystick handlers itself.
using UnityEngine;

public class ETCJoystick : MonoBehaviour
{
	public class Axis
	{
		public bool enable = true;
		public float speed;
	}

	public Axis axisX = new Axis ();
	public Axis axisY = new Axis ();
}
