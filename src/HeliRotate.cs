using UnityEngine;

/// <summary>
/// Spins around the pivot at 1000 degrees per second, frame-rate independent.
/// </summary>
public class HeliRotate : MonoBehaviour
{
    public Transform pivot;
    private float speed = 1000f;

    // Update is called once per frame
    void Update()
    {
        transform.RotateAround(pivot.transform.position, Vector3.up, speed * Time.deltaTime);
    }
}
