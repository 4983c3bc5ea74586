// Stands in for Unity IAP (UnityEngine.Purchasing); it is not Unity IAP but a billing stand-in with
// no store behind it. Initialising reports success, and every purchase answers unpaid: the
// listener's OnPurchaseFailed. Only a test's own call completes a purchase.
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
	public enum ProductType
	{
		NonConsumable
	}

	public enum InitializationFailureReason
	{
		PurchasingUnavailable
	}

	public enum PurchaseFailureReason
	{
		PaymentDeclined
	}

	public enum PurchaseProcessingResult
	{
		Complete
	}

	public class StandardPurchasingModule
	{
		public static StandardPurchasingModule Instance ()
		{
			return new StandardPurchasingModule ();
		}
	}

	public class ConfigurationBuilder
	{
		internal readonly ProductCollection products = new ProductCollection ();

		public static ConfigurationBuilder Instance (StandardPurchasingModule module)
		{
			return new ConfigurationBuilder ();
		}

		public ConfigurationBuilder AddProduct (string id, ProductType type)
		{
			products.all.Add (new Product { definition = new ProductDefinition { id = id, storeSpecificId = id } });
			return this;
		}
	}

	public class ProductDefinition
	{
		public string id { get; internal set; }
		public string storeSpecificId { get; internal set; }
	}

	public class Product
	{
		public ProductDefinition definition { get; internal set; }

		public bool availableToPurchase {
			get { return true; }
		}
	}

	public class ProductCollection
	{
		internal readonly List<Product> all = new List<Product> ();

		public Product WithID (string id)
		{
			return all.Find (p => p.definition.id == id);
		}
	}

	public class PurchaseEventArgs
	{
		public Product purchasedProduct { get; internal set; }
	}

	public interface IStoreListener
	{
		void OnInitialized (IStoreController controller, IExtensionProvider extensions);
		void OnInitializeFailed (InitializationFailureReason error);
		PurchaseProcessingResult ProcessPurchase (PurchaseEventArgs e);
		void OnPurchaseFailed (Product i, PurchaseFailureReason p);
	}

	public interface IStoreController
	{
		ProductCollection products { get; }
		void InitiatePurchase (Product product);
	}

	public interface IStoreExtension
	{
	}

	public interface IExtensionProvider
	{
		T GetExtension<T> () where T : IStoreExtension;
	}

	public interface IAppleExtensions : IStoreExtension
	{
		void RestoreTransactions (Action<bool> callback);
	}

	public static class UnityPurchasing
	{
		static Store store;

		public static void Initialize (IStoreListener listener, ConfigurationBuilder builder)
		{
			store = new Store { listener = listener, products = builder.products };
			listener.OnInitialized (store, store);
		}

		/// <summary>
		/// For tests alone: completes the pending purchase through the listener's ProcessPurchase, as
		/// a store does after a payment.
		/// </summary>
		internal static void CompletePendingPurchase ()
		{
			store.complete ();
		}

		class Store : IStoreController, IExtensionProvider, IAppleExtensions
		{
			public IStoreListener listener;
			Product pending;

			public ProductCollection products { get; set; }

			public void InitiatePurchase (Product product)
			{
				pending = product;
				listener.OnPurchaseFailed (product, PurchaseFailureReason.PaymentDeclined);
			}

			public void complete ()
			{
				if (pending != null) {
					listener.ProcessPurchase (new PurchaseEventArgs { purchasedProduct = pending });
					pending = null;
				}
			}

			public T GetExtension<T> () where T : IStoreExtension
			{
				return (T)(object)this;
			}

			/// <summary>
			/// Nothing was ever paid here, so there is nothing to give back.
			/// </summary>
			public void RestoreTransactions (Action<bool> callback)
			{
				callback (true);
			}
		}
	}
}
