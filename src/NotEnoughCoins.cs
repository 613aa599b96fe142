using UnityEngine;

public class NotEnoughCoins : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void YesBtn()
	{
		TrainSelectionHandler.Instance.CallStorePage ();
	}
	public void NoBtn()
	{
		// Declining only hides this prompt; coins are not touched.
		gameObject.SetActive (false);
	}
}
