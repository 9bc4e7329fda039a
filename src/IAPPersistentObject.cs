/*
 * Buys and restores in-app products through Billing and records the result in PlayerPrefs. The
 * product in slot 0 sets playerMadeAPurchase, and any other purchased id adds the coin count its
 * leading digits give to totalCash.
 */
using System;
using UnityEngine;

[Serializable]
public class IAPPersistentObject : MonoBehaviour
{
	// Entry 0 is the remove-ads product.
	public string[] products;

	public virtual void TryToPurchaseProduct(int productNo)
	{
		Billing.purchaseProduct(products[productNo], new Action<string>(ProductPurchased));
	}

	/// <summary>
	/// Unlike TryToPurchaseProduct, this takes the product id itself rather than an index into
	/// products.
	/// </summary>
	public virtual void TryToConsumeProduct(string productID)
	{
		Billing.purchaseProduct(productID, new Action<string>(ProductPurchased));
	}

	public virtual void TryToRestorePurchases()
	{
		Billing.restoreTransactions(new Action<string>(ProductRestored));
	}

	public virtual void ProductPurchased(string productID)
	{
		if (productID == products[0])
		{
			PlayerPrefs.SetInt("playerMadeAPurchase", 1);
		}
		else
		{
			// A coin pack's id starts with the number of coins it holds: 5000coinswavelight gives 5000.
			int digits = 0;
			while (digits < productID.Length && char.IsDigit(productID[digits]))
			{
				digits++;
			}
			// An id with no leading digit leaves digits at 0, and int.Parse of the empty string
			// then throws FormatException.
			PlayerPrefs.SetInt("totalCash", PlayerPrefs.GetInt("totalCash") + int.Parse(productID.Substring(0, digits)));
		}
	}

	public virtual void ProductRestored(string productID)
	{
		if (productID == products[0])
		{
			PlayerPrefs.SetInt("playerMadeAPurchase", 1);
		}
	}

	public virtual void Main()
	{
	}
}
