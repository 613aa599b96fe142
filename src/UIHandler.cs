using UnityEngine;

public class UIHandler : MonoBehaviour
{
	public static UIHandler Instance;

	public GameObject[] Pages;

	void Awake()
	{
		Instance = this;
	}

	// Shows page index and hides the others.
	public void RequestToEnableObject(int index)
	{
		for (int i = 0; i < Pages.Length; i++)
		{
			Pages[i].SetActive(i == index);
		}
	}
}
