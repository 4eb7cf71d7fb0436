// Small working replacement for the first-person input kit (outside code, not to be had): the
// desktop and mobile controllers, of which only the enabled switch is used.
using UnityEngine;

public class FPSInputController : MonoBehaviour { }

public class FPSInputControllerMobile : MonoBehaviour { }
