using UnityEngine;
using System;

/// <summary>
/// One product of the store, as IAB_Manager lists it; the description and price come from the store.
/// </summary>
[Serializable]
public class IABInventory
{
	public string ProductID;
	public string ProductDescription = string.Empty;
	public string FormattedPrices = string.Empty;

	public bool IsProductID(string ProductID)
	{
		return string.Equals(this.ProductID, ProductID, StringComparison.OrdinalIgnoreCase);
	}
}
