/*
 * Keeps a static coin reward of 500 and image references for four reward buttons; HidePage asks
 * UIHandler to enable the object at index 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class FreeCoinsPage : MonoBehaviour {

	public static int FreeCoins = 500;

	public Image FB_Btn;
	public Image Subscibe_Btn;
	public Image Follow_Btn;
	public Image DownLoad_Btn;

	Color cc;

	// Use this for initialization
	void Start () {
		
	}

	public void Fb_Like()
	{
		
	}

	public void Subscribe()
	{
		
	}

	public void Follow()
	{
		
	}

	public void DownLoadFreeGame()
	{
		
	}

	public void HidePage()
	{
		UIHandler.Instance.RequestToEnableObject(0);
	}
}
