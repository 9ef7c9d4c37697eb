// Replacement for the car controller, an outside asset that is not part of this project: it holds
// only the steering mode that the main menu's settings panel switches.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
    public bool steeringWheelControl;
}
