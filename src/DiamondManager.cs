/*
 * Keeps the diamond balance, saved under "Diamant" (20 when the key is absent) and shown on two
 * displays.
 */
using UnityEngine;
using UnityEngine.UI;

public class DiamondManager : MonoBehaviour,  IGameManager
{
    public ManagerStatus status { get; private set; }
    public Text DiamondDisplay;
    public TextMesh coinDisplaySupermarket;
    public int value;
    public void Startup()
    {
        status = ManagerStatus.Started;

        value = PlayerPrefs.GetInt("Diamant", 20);
        // Adds the pending "DiamantMiniPticica" amount (0 when absent) and saves the sum through
        // AddCoins, then zeroes that key so the amount is counted once. For example, 20 saved plus
        // 5 pending gives 25.
        AddCoins(PlayerPrefs.GetInt("DiamantMiniPticica"));
        DiamondDisplay.text = value.ToString();
        coinDisplaySupermarket.text = value.ToString();
        PlayerPrefs.SetInt("DiamantMiniPticica", 0);
    }

    public void AddCoins(int amount)
    {
        value += amount;
        DiamondDisplay.text = value.ToString();
        coinDisplaySupermarket.text = value.ToString();
        PlayerPrefs.SetInt("Diamant", value);
    }

    public void RemoveCoins(int amount)
    {
        value -= amount;
        DiamondDisplay.text = value.ToString();
        coinDisplaySupermarket.text = value.ToString();
        PlayerPrefs.SetInt("Diamant", value);
    }
}
