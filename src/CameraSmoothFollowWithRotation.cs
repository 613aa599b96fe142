using UnityEngine;

/// <summary>
/// While enabled, eases the camera to a point behind and above the spawned engine and faces it.
/// </summary>
public class CameraSmoothFollowWithRotation : MonoBehaviour
{
	public float distance = 10f;
	public float height = 5f;
	public float damping = 3f;

	void LateUpdate()
	{
		Transform target = TrainMovementScript.Instance._EngineRigidBody.transform;
		Vector3 wantedPosition = target.position - target.forward * distance + Vector3.up * height;
		transform.position = Vector3.Lerp(transform.position, wantedPosition, damping * Time.deltaTime);
		transform.LookAt(target.position);
	}
}
