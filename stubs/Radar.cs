using UnityEngine;

/// <summary>
/// Stand-in for the minimap component on the Player: the scripts only switch it on and off.
/// </summary>
public class Radar : MonoBehaviour {
}
