/*
 * Keeps the camera at its starting offset from Target, closing 5 × deltaTime of the gap each
 * frame, for example a twelfth at 60 fps.
 */
using UnityEngine;

public class SmoothCameraFollow2D : MonoBehaviour
{
	public Transform Target;

	Vector3 offset;

	void Start()
	{
		offset = transform.position - Target.position;
	}

	void Update()
	{
		transform.position = Vector3.Lerp(transform.position, Target.position + offset, 5f * Time.deltaTime);
	}
}
