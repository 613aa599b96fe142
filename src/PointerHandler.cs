using UnityEngine;

public class PointerHandler : MonoBehaviour
{
	public static PointerHandler Instance;

	public GameObject _player;

	bool isProcessing = false;

	void Awake()
	{
		Instance = this;
	}

	public void StartToProcess()
	{
		isProcessing = true;
	}

	// Once started, the pointer faces the player every frame.
	void Update()
	{
		if (isProcessing)
			transform.LookAt(_player.transform.position);
	}
}
