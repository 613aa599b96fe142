/*
 * Shows one catalogue price on a UI Text. When IAB_Manager calls UpdateIABPrices, the label
 * becomes PrependString plus the formatted price of the ItemList entry at DiscountPriceId plus
 * AppendString.
 */
using UnityEngine;
using UnityEngine.UI;

//------------------------------------------------------------------

/// <summary>
/// Mobile IAB PriceHandler.
/// </summary>

//------------------------------------------------------------------

public class IAB_PriceHandler : MonoBehaviour
{
	public Text SelfUILabel;

    public int DiscountPriceId=1;
	public string PrependString;
	public string AppendString;

	private bool HasPriceBeenSet = false;

	//--------------------------------------
	// Initialization
	//--------------------------------------
	void OnEnable()
	{
	}

	//--------------------------------------
	// Price Updates
	//--------------------------------------

	public void UpdateIABPrices()
	{
		if (IAB_Manager.Instance.ItemList.Count >= 2)
		{
			// For example, with the default DiscountPriceId of 1, prices "$0.99" and "$1.99", and
			// PrependString "Buy ", the label shows "Buy $1.99".
			SelfUILabel.text = PrependString + IAB_Manager.Instance.ItemList[DiscountPriceId].FormattedPrices + AppendString;
			this.HasPriceBeenSet = true;
		}
	}
}
