// Stand-in for the Android plug-in's billing result; one that isn't about one purchase carries an empty purchase.
public class BillingResult
{
	public BillingResult(int response, string message)
	{
		this.response = response;
		this.message = message;
		purchase = new BillingPurchase();
	}

	public int response { get; private set; }

	public string message { get; private set; }

	public BillingPurchase purchase { get; private set; }

	public bool isSuccess
	{
		get { return response == 0; }
	}
}
