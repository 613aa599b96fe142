using UnityEngine;

public class TrainMultiPlayerManager : MonoBehaviour
{
	public static TrainMultiPlayerManager Instance;

	// The player's train, handed on by TrainManager once it is spawned.
	public GameObject newPlayerObject;

	void Awake()
	{
		Instance = this;
	}
}
