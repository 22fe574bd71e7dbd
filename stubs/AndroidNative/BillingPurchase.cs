// Stand-in for the Android plug-in's purchase: the product it is for.
public class BillingPurchase
{
	public string SKU = string.Empty;
}
