using UnityEngine;
using UnityEngine.Purchasing;

// The store listener on the _ads_manager object: registers the products, buys them, and hands a
// paid product to _ads_manager.InappSuccessArgs.
public class InappPurchasing : MonoBehaviour, IStoreListener
{
	public string[] InappKeys;
	IStoreController controller;

	void Start()
	{
		ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
		foreach (string key in InappKeys)
		{
			builder.AddProduct(key, ProductType.Consumable);
		}
		UnityPurchasing.Initialize(this, builder);
	}

	public void BuyDeals(int n)
	{
		// Nothing is bought before the store is ready or for an unknown product.
		if (controller == null)
		{
			return;
		}
		Product product = controller.products.WithID(InappKeys[n]);
		if (product != null && product.availableToPurchase)
		{
			controller.InitiatePurchase(product);
		}
	}

	public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
	{
		this.controller = controller;
	}

	public void OnInitializeFailed(InitializationFailureReason error)
	{
	}

	public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
	{
		GetComponent<_ads_manager>().InappSuccessArgs(args.purchasedProduct.definition.id);
		return PurchaseProcessingResult.Complete;
	}

	public void OnPurchaseFailed(Product product, PurchaseFailureReason reason)
	{
	}
}
