/// <summary>
/// Coins won in the circle game, waiting for CoinManager to add them to the balance.
/// </summary>
public class Moneyyy {
	public static int Money;
}
