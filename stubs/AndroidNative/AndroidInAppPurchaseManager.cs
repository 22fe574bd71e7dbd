// Stand-in for the Android plug-in's billing manager: it answers unpaid, on a later frame; it never checks the key.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AndroidInAppPurchaseManager : SA_Singleton<AndroidInAppPurchaseManager>
{
	public static event Action<BillingResult> ActionBillingSetupFinished;

	public static event Action<BillingResult> ActionRetrieveProducsFinished;

	// Set only by a test's own call: the store can't be reached.
	public static bool ConnectionFails;

	readonly List<string> products = new List<string>();
	readonly BillingInventory storeInventory = new BillingInventory();
	bool connected;

	public BillingInventory inventory
	{
		get { return storeInventory; }
	}

	public void addProduct(string SKU)
	{
		if (!products.Contains(SKU))
			products.Add(SKU);
	}

	public void loadStore(string base64EncodedPublicKey)
	{
		Debug.Log("[store] connecting to the store");
		StartCoroutine(SetupFinished());
	}

	public void retrieveProducDetails()
	{
		Debug.Log("[store] retrieving " + products.Count + " products");
		StartCoroutine(RetrieveFinished());
	}

	public void consume(string SKU)
	{
		storeInventory.purchases.RemoveAll(p => p.SKU == SKU);
		Debug.Log("[store] consumed " + SKU);
	}

	IEnumerator SetupFinished()
	{
		yield return null;
		connected = !ConnectionFails;
		BillingResult result = connected ? new BillingResult(0, "Setup successful.") : new BillingResult(3, "Billing service unavailable on device.");
		Debug.Log("[store] " + result.message);
		if (ActionBillingSetupFinished != null)
			ActionBillingSetupFinished(result);
	}

	IEnumerator RetrieveFinished()
	{
		yield return null;
		// The plug-in fills the inventory from the store; this stub leaves it as it is, so
		// purchases change only through consume or code that adds to the list.
		BillingResult result = connected ? new BillingResult(0, storeInventory.purchases.Count + " purchases") : new BillingResult(6, "Not connected to the store.");
		Debug.Log("[store] products retrieved: " + result.message);
		if (ActionRetrieveProducsFinished != null)
			ActionRetrieveProducsFinished(result);
	}
}
