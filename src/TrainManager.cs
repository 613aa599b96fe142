/*
 * Spawns the train prefab chosen by GlobalVariables.i_CurrentTrainSelected at _trainPos when the
 * scene wakes, turns on the camera follow, and hands the new train to the multiplayer and pointer
 * singletons when they exist.
 */
using UnityEngine;

public class TrainManager : MonoBehaviour
{
	public static TrainManager Instance;

	GameObject _CurrentTrainObject;
	[SerializeField] CameraSmoothFollowWithRotation _smoothFollow;
	[Space(10)]
	[SerializeField] GameObject[] _DiffTrains;
	[SerializeField] Transform _trainPos;

	void Awake()
	{
		// This must run first, because the hand-off below reads _CurrentTrainObject.
		RequestToInstantiateTrain ();
		if (TrainMultiPlayerManager.Instance) {
			TrainMultiPlayerManager.Instance.newPlayerObject = _CurrentTrainObject;
		}
	}
		
	// Instantiate the selected train and set the required fields
	void RequestToInstantiateTrain()
	{
		// The selected index must lie inside _DiffTrains.
		_CurrentTrainObject = Instantiate (_DiffTrains [GlobalVariables.i_CurrentTrainSelected]) as GameObject;
		_CurrentTrainObject.transform.position = _trainPos.position;
		_CurrentTrainObject.transform.rotation = _trainPos.rotation;
		_smoothFollow.enabled = true;

		if (PointerHandler.Instance) {
			PointerHandler.Instance._player = TrainMovementScript.Instance._EngineRigidBody.gameObject;
			if (GlobalVariables.isSinglePlayerMode)
				PointerHandler.Instance.StartToProcess ();
		}

	}
}
