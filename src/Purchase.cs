using System;
using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// Unity IAP listener for the single non-consumable full-version product.
/// </summary>
public class Purchase : MonoBehaviour, IStoreListener
{
	// Product ID's
	public static string PRODUCT_FULL_VERSION = "full_version";

    /// <summary>
    /// Static so the store connection outlives this component and Start does not initialise twice
    /// after a scene reload.
    /// </summary>
    private static IStoreController m_StoreController;          // The Unity Purchasing system.
    private static IExtensionProvider m_StoreExtensionProvider; // The store-specific Purchasing subsystems.
    static Action<bool> callback;
	public static Purchase Instance { get; set; }


	void Awake()
    {
        // Each new instance replaces Instance, with no singleton check, unlike the other managers.
        Instance = this;
    }

	void Start()
	{
		// If we haven't set up the Unity Purchasing reference
		if (m_StoreController == null)
		{
			// Begin to configure our connection to Purchasing
			InitializePurchasing();
		}
	}

	//Initialize Purchasing
	public void InitializePurchasing()
	{
		// If we have already connected to Purchasing ...
		if (IsInitialized())
		{
			//... we are done here.
			return;
		}

		// Create a builder, first passing in a suite of Unity provided stores.
		var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

		//Add a product
		builder.AddProduct(PRODUCT_FULL_VERSION, ProductType.NonConsumable);

		// Kick off the remainder of the set-up with an asynchrounous call, passing the configuration 
		//and this class' instance. Expect a response either in OnInitialized or OnInitializeFailed.
		UnityPurchasing.Initialize(this, builder);
	}

	/// <summary>
	/// Both references are set together in OnInitialized, so neither is set until the store reports
	/// success.
	/// </summary>
	private bool IsInitialized()
	{
		// Only say we are initialized if both the Purchasing references are set.
		return m_StoreController != null && m_StoreExtensionProvider != null;
	}

	//Buy full version
	public void BuyFullVersion()
	{
		BuyProductID(PRODUCT_FULL_VERSION);
	}
	/// <summary>
	/// Does nothing but log when the store is not ready or the product is missing or unavailable,
	/// so the user gets no visible feedback.
	/// </summary>
	void BuyProductID(string productId)
    {
        if (IsInitialized())
        {
            Product product = m_StoreController.products.WithID(productId);

            if (product != null && product.availableToPurchase)
            {
                Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
                m_StoreController.InitiatePurchase(product);
            } else {
                Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
            }
        } else {
            Debug.Log("BuyProductID FAIL. Not initialized.");
        }
    }

	public void RestorePurchases()
	{
		if (!IsInitialized()) {
			Debug.Log("RestorePurchases FAIL. Not initialized.");
			return;
		}

		// Restore is only attempted on Apple platforms; restored purchases come back through
		// ProcessPurchase, which unlocks the game.
		if (Application.platform == RuntimePlatform.IPhonePlayer || 
		    Application.platform == RuntimePlatform.OSXPlayer) {
			Debug.Log("RestorePurchases started ...");
			var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();

			// Fired after restoration is done
			apple.RestoreTransactions((result) => {
				Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
			});

		} else {
			Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
		}
    }

	//  Initialization Methods -------------------------------
	public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
	{
		Debug.Log("OnInitialized: PASS");

		// Overall Purchasing system, configured with products for this application.
		m_StoreController = controller;
		// Store specific subsystem, for accessing device-specific store features.
		m_StoreExtensionProvider = extensions;
	}

	/// <summary>
	/// After a failure the references stay null and initialisation is retried only on the next
	/// Start with a null controller.
	/// </summary>
	public void OnInitializeFailed(InitializationFailureReason error)
	{
		Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
	}

	/// <summary>
	/// Also runs for restored and previously unfinished transactions, so unlocking must be
	/// repeatable.
	/// </summary>
	public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
	{
		// successful purchase here
		if (string.Equals (args.purchasedProduct.definition.id, PRODUCT_FULL_VERSION, StringComparison.Ordinal)) {
			Debug.Log ("You just have bought full version of the game. Congradulations!");
			// Unlock is saved before the reload, so the rebuilt scene shows the levels as opened.
			SettingsManager.instance.openFullVersion();
			GM.instance.reloadScene();
		} else {
			Debug.Log(String.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
		}

		// You should indicate you are done with this purchase
		return PurchaseProcessingResult.Complete;
	}



	public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
	{
		Debug.Log(String.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
	}

}
