/*
 * Draws a yellow sphere of radius 3 at this object's position in the Scene view.
 */
using UnityEngine;

public class PointsScript : MonoBehaviour {
	void OnDrawGizmos(){

		Gizmos.color = Color.yellow;
		Gizmos.DrawSphere (transform.position, 3f);
	}
}
