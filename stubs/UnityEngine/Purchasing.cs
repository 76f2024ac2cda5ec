// Plain stand-in for Unity IAP (UnityEngine.Purchasing): no store, no network; every purchase is answered unpaid unless a test sets StoreStandIn.payNext.
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
	public enum ProductType { Consumable, NonConsumable, Subscription }
	public enum PurchaseProcessingResult { Complete, Pending }
	public enum PurchaseFailureReason { PurchasingUnavailable, ExistingPurchasePending, ProductUnavailable, SignatureInvalid, UserCancelled, PaymentDeclined, DuplicateTransaction, Unknown }
	public enum InitializationFailureReason { PurchasingUnavailable, NoProductsAvailable, AppNotKnown }

	public interface IPurchasingModule { }
	public interface IExtensionProvider { }

	public interface IStoreListener
	{
		void OnInitialized(IStoreController controller, IExtensionProvider extensions);
		void OnInitializeFailed(InitializationFailureReason error);
		PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
		void OnPurchaseFailed(Product i, PurchaseFailureReason p);
	}

	public interface IStoreController
	{
		ProductCollection products { get; }
		void InitiatePurchase(Product product);
	}

	public class StandardPurchasingModule : IPurchasingModule
	{
		public static StandardPurchasingModule Instance() { return new StandardPurchasingModule(); }
	}

	public class ConfigurationBuilder
	{
		internal readonly List<ProductDefinition> products = new List<ProductDefinition>();

		public static ConfigurationBuilder Instance(IPurchasingModule module) { return new ConfigurationBuilder(); }

		public ConfigurationBuilder AddProduct(string id, ProductType type)
		{
			products.Add(new ProductDefinition(id, type));
			return this;
		}
	}

	public class ProductDefinition
	{
		public string id { get; }
		public ProductType type { get; }
		public ProductDefinition(string id, ProductType type) { this.id = id; this.type = type; }
	}

	public class Product
	{
		public ProductDefinition definition { get; }
		public bool availableToPurchase { get; }
		/// <summary>
		/// Every product here is available to purchase, while Unity IAP sets availableToPurchase
		/// from the store's product data.
		/// </summary>
		internal Product(ProductDefinition definition) { this.definition = definition; availableToPurchase = true; }
	}

	public class ProductCollection
	{
		internal readonly List<Product> all = new List<Product>();
		public Product WithID(string id) { return all.Find(p => p.definition.id == id); }
	}

	public class PurchaseEventArgs
	{
		public Product purchasedProduct { get; }
		public PurchaseEventArgs(Product purchasedProduct) { this.purchasedProduct = purchasedProduct; }
	}

	public static class UnityPurchasing
	{
		// The stand-in store knows every added product and is ready at once.
		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
		{
			var store = new StoreStandIn(listener);
			foreach (var definition in builder.products) store.products.all.Add(new Product(definition));
			// Extensions is null here, while Unity IAP hands the listener an extension provider.
			listener.OnInitialized(store, null);
		}

		public static void Reset() { StoreStandIn.payNext = false; }
	}

	public class StoreStandIn : IStoreController
	{
		// Only a test's own call sets this: the next purchase is paid, then it turns off.
		public static bool payNext;
		readonly IStoreListener listener;
		public ProductCollection products { get; } = new ProductCollection();

		internal StoreStandIn(IStoreListener listener) { this.listener = listener; }

		public void InitiatePurchase(Product product)
		{
			if (payNext)
			{
				payNext = false;
				Engine.Report("purchase " + product.definition.id + " paid");
				// The listener's result is dropped, so returning Pending holds nothing open here,
				// unlike Unity IAP, which keeps the transaction pending until it is confirmed.
				listener.ProcessPurchase(new PurchaseEventArgs(product));
			}
			else
			{
				Engine.Report("purchase " + product.definition.id + " failed");
				listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
			}
		}
	}
}
