/// <summary>
/// Coins picked up in the circle game, cleared by CoinManager once they are counted.
/// </summary>
public class Picker {
	public static int CoinsNumber;
}
