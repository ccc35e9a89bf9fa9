/*
 * Holds RPM, speed and gear values that RCCUIDashboardDisplay shows each frame.
 */
using UnityEngine;

public class RCCDashboardInputs : MonoBehaviour {

	public float RPM = 0;
	public float KMH = 0;
	public float Gear = 0;



}
