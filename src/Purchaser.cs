using UnityEngine;

/// <summary>
/// In-app purchases of the shop's packs, on the "Ads" object.
/// </summary>
public class Purchaser : MonoBehaviour {
	public static Purchaser Instance;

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

	public void OsveziCene () {
	}

	public void BuyNonConsumable_1 () {
	}

	public void BuyNonConsumable_2 () {
	}

	public void BuyNonConsumable_3 () {
	}
}
