/*
 * Component exposing a background object reference to the inspector.
 */
using UnityEngine;

public class loadRotater : MonoBehaviour {
	[SerializeField]
	private GameObject background;

	void Awake()
	{

	}
	void FixedUpdate () 
	{
	
	}
	void loadingprogress()
	{
		
	}
}
