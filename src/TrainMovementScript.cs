using UnityEngine;

public class TrainMovementScript : MonoBehaviour
{
	public static TrainMovementScript Instance;

	public Rigidbody _EngineRigidBody;

	void Awake()
	{
		Instance = this;
	}
}
