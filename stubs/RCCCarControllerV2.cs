using UnityEngine;

/// <summary>
/// Stand-in for the car controller of the car-physics asset that the RCC* scripts come from: the
/// scripts only switch it on and off.
/// </summary>
public class RCCCarControllerV2 : MonoBehaviour {
}
