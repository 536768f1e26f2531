/*
 * Registers the eleven product ids as non-consumables with Unity IAP when the object starts, then
 * waits for the store's asynchronous answer. Once OnInitialized hands over the controller, the
 * first ten local price strings are copied into static fields for the shop labels, and each
 * BuyNonConsumable_n can start a purchase of product n. Until that answer arrives, every buy or
 * price refresh only logs and returns, because both need the controller. ProcessPurchase logs a
 * finished purchase and returns Complete; OnPurchaseFailed only logs.
 */
using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// In-app purchases of the shop's packs, on the "Ads" object. Buttons 1 to 3 call it through
/// Instance, the others by SendMessage("BuyNonConsumable_n") to "Ads".
/// </summary>
public class Purchaser : MonoBehaviour, IStoreListener {
	/// <summary>
	/// Only the first Purchaser to wake sets this, so a second one leaves it pointing at the first,
	/// and buttons that go through Instance keep using that object.
	/// </summary>
	public static Purchaser Instance;

	/// <summary>
	/// Stays null until OnInitialized runs; IsInitialized tests it, so nothing reaches the store
	/// before Unity IAP has answered.
	/// </summary>
	private IStoreController m_StoreController;

	// Store product ids, 1 to 11.
	private static string[] kProductIDNonConsumable = {
		"nonconsumable_1", "nonconsumable_2", "nonconsumable_3", "nonconsumable_4", "nonconsumable_5", "nonconsumable_6",
		"nonconsumable_7", "nonconsumable_8", "nonconsumable_9", "nonconsumable_10", "nonconsumable_11"
	};

	// Local price strings for the shop's labels, filled by OsveziCene.
	public static string kProductIDNonConsumable_localPrice_1;
	public static string kProductIDNonConsumable_localPrice_2;
	public static string kProductIDNonConsumable_localPrice_3;
	public static string kProductIDNonConsumable_localPrice_4;
	public static string kProductIDNonConsumable_localPrice_5;
	public static string kProductIDNonConsumable_localPrice_6;
	public static string kProductIDNonConsumable_localPrice_7;
	public static string kProductIDNonConsumable_localPrice_8;
	public static string kProductIDNonConsumable_localPrice_9;
	public static string kProductIDNonConsumable_localPrice_10;

	void Awake () {
		if (Instance == null) {
			Instance = this;
		}
	}

	void Start () {
		InitializePurchasing ();
	}

	public void InitializePurchasing () {
		ConfigurationBuilder builder = ConfigurationBuilder.Instance (StandardPurchasingModule.Instance ());
		foreach (string id in kProductIDNonConsumable) {
			builder.AddProduct (id, ProductType.NonConsumable);
		}
		// Returns at once; the store later calls OnInitialized on this listener with the
		// controller.
		UnityPurchasing.Initialize (this, builder);
	}

	bool IsInitialized () {
		return m_StoreController != null;
	}

	/// <summary>
	/// Copies the store's local price strings into the static fields the price labels read.
	/// </summary>
	public void OsveziCene () {
		if (!IsInitialized ()) {
			Debug.Log ("OsveziCene: store not initialized");
			return;
		}
		kProductIDNonConsumable_localPrice_1 = Cena (1);
		kProductIDNonConsumable_localPrice_2 = Cena (2);
		kProductIDNonConsumable_localPrice_3 = Cena (3);
		kProductIDNonConsumable_localPrice_4 = Cena (4);
		kProductIDNonConsumable_localPrice_5 = Cena (5);
		kProductIDNonConsumable_localPrice_6 = Cena (6);
		kProductIDNonConsumable_localPrice_7 = Cena (7);
		kProductIDNonConsumable_localPrice_8 = Cena (8);
		kProductIDNonConsumable_localPrice_9 = Cena (9);
		kProductIDNonConsumable_localPrice_10 = Cena (10);
	}

	string Cena (int n) {
		// n is one-based against the zero-based array, so Cena(3) reads index 2,
		// "nonconsumable_3".
		return m_StoreController.products.WithID (kProductIDNonConsumable[n - 1]).metadata.localizedPriceString;
	}

	public void BuyNonConsumable_1 () { BuyProductID (kProductIDNonConsumable[0]); }
	public void BuyNonConsumable_2 () { BuyProductID (kProductIDNonConsumable[1]); }
	public void BuyNonConsumable_3 () { BuyProductID (kProductIDNonConsumable[2]); }
	public void BuyNonConsumable_4 () { BuyProductID (kProductIDNonConsumable[3]); }
	public void BuyNonConsumable_5 () { BuyProductID (kProductIDNonConsumable[4]); }
	public void BuyNonConsumable_6 () { BuyProductID (kProductIDNonConsumable[5]); }
	public void BuyNonConsumable_7 () { BuyProductID (kProductIDNonConsumable[6]); }
	public void BuyNonConsumable_8 () { BuyProductID (kProductIDNonConsumable[7]); }
	public void BuyNonConsumable_9 () { BuyProductID (kProductIDNonConsumable[8]); }
	public void BuyNonConsumable_10 () { BuyProductID (kProductIDNonConsumable[9]); }
	public void BuyNonConsumable_11 () { BuyProductID (kProductIDNonConsumable[10]); }

	void BuyProductID (string productId) {
		if (IsInitialized ()) {
			Product product = m_StoreController.products.WithID (productId);
			// Ids the store does not know and products it reports as not purchasable both end
			// here, with no purchase.
			if (product != null && product.availableToPurchase) {
				Debug.Log ("Purchasing product: " + product.definition.id);
				// The outcome arrives later, through ProcessPurchase or OnPurchaseFailed.
				m_StoreController.InitiatePurchase (product);
			} else {
				Debug.Log ("BuyProductID: product not found or not available: " + productId);
			}
		} else {
			Debug.Log ("BuyProductID: store not initialized");
		}
	}

	public void OnInitialized (IStoreController controller) {
		m_StoreController = controller;
		// Prices are filled as soon as the controller exists; until then the price fields are
		// null.
		OsveziCene ();
	}

	/// <summary>
	/// What each pack grants is not in the project, so a paid purchase is only logged and completed.
	/// </summary>
	public PurchaseProcessingResult ProcessPurchase (PurchaseEventArgs args) {
		Debug.Log ("ProcessPurchase: " + args.purchasedProduct.definition.id);
		// Complete tells Unity IAP that the purchase is finished, so the purchase is not handed to
		// ProcessPurchase again as pending.
		return PurchaseProcessingResult.Complete;
	}

	public void OnPurchaseFailed (Product product, PurchaseFailureReason failureReason) {
		Debug.Log ("OnPurchaseFailed: " + product.definition.id + ", " + failureReason);
	}
}
