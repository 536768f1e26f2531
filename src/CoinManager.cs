/*
 * Keeps the coin balance. It loads the balance from PlayerPrefs plus pending mini-game winnings,
 * and every change rewrites the "coins" key and both displays.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class CoinManager : MonoBehaviour, IGameManager
{
    public ManagerStatus status { get; private set; }


  
    public Text coinDisplay;
    public TextMesh coinDisplaySupermarket;
    public int value;
    /// <summary>
    /// The saved balance (default 50) plus Moneyyy.Money, the coins won in the mini-games; that
    /// pending sum is cleared a second later by JustWaithASec.
    /// </summary>
    public void Startup()
    {
        Moneyyy.Collect();
        value = PlayerPrefs.GetInt("coins", 50) + Moneyyy.Money;
        coinDisplay.text = value.ToString();
        coinDisplaySupermarket.text = value.ToString();
        status = ManagerStatus.Started;
        StartCoroutine(JustWaithASec(1));
        // Adding and then removing 1 leaves the balance unchanged but saves the combined total
        // under "coins", so the winnings stay in the balance after JustWaithASec clears them.
        AddCoins(1);
        RemoveCoins(1);
    }

    public void AddCoins(int amount)
    {
        value += amount;
        PlayerPrefs.SetInt("coins", value);
        coinDisplay.text = value.ToString();
        coinDisplaySupermarket.text = value.ToString();
    }

    public void RemoveCoins(int amount)
    {
        value -= amount;
        PlayerPrefs.SetInt("coins", value);
        coinDisplay.text = value.ToString();
        coinDisplaySupermarket.text = value.ToString();
    }


    /// <summary>
    /// After the delay, sets Picker.CoinsNumber and Moneyyy.Money to zero and saves both zeros
    /// under "CircleCoins" and "MoneyCircle".
    /// </summary>
    IEnumerator JustWaithASec(float Time)
    {
        yield return new WaitForSeconds(Time);
        Picker.CoinsNumber = 0;
        Moneyyy.Money = 0;
        PlayerPrefs.SetInt("CircleCoins", Picker.CoinsNumber);
        PlayerPrefs.SetInt("MoneyCircle", Moneyyy.Money);
    }
}
