using UnityEngine;

public class SpinningCube : MonoBehaviour
{
	float speed = 100.0f;

	// Update is called once per frame
	void Update () {
        // Turns 100 degrees per second around its local up axis, independent of frame rate.
        transform.Rotate(Vector3.up, speed * Time.deltaTime);
	}
}
