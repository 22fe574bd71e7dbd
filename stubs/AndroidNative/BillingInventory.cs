// Stand-in for the Android plug-in's inventory: the purchases that the store reports.
using System.Collections.Generic;

public class BillingInventory
{
	public readonly List<BillingPurchase> purchases = new List<BillingPurchase>();

	public bool IsProductPurchased(string SKU)
	{
		return purchases.Exists(p => p.SKU == SKU);
	}
}
