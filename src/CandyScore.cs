/*
 * Keeps the score counters as statics so pickups can call AddPoint and AddDiamond without a
 * reference. scoreCandy counts this run's candies and is shown on the TextMesh every frame.
 * NoviNovac and UkupanNovac are running totals written to PlayerPrefs on every pickup, and
 * DijamantiBrojac counts this run's diamonds.
 */
using UnityEngine;
using UnityEngine.UI ;

public class CandyScore : MonoBehaviour {
    public static int scoreCandy;
    public static int DijamantiBrojac;
    public static int UkupanNovac;
    GUISkin skin;
    static CandyScore instance;
    public static int NoviNovac;

    public static GameObject DiamondScore = null;
    CandyScript candy;

    public void OnEnable()
    {
        DijamantiBrojac = 0;

    }

    public void Awake()
    {
        // If nothing was saved, the current in-memory total is kept instead of zero.
        UkupanNovac = PlayerPrefs.GetInt("DiamantMiniPticica",UkupanNovac);
        DiamondScore = GameObject.Find("DijamantText");
    }
    public static void AddPoint()
    {
        scoreCandy++;
        NoviNovac++;
        PlayerPrefs.SetInt("ScoreNovi", NoviNovac);
    }
    /// <summary>
    /// Adds one diamond to the run's count and to the saved total.
    /// </summary>
    public static void AddDiamond()
    {
        DijamantiBrojac++;
        UkupanNovac++;
        DiamondScore.GetComponent<UnityEngine.UI.Text>().text = DijamantiBrojac.ToString();
        PlayerPrefs.SetInt("DiamantMiniPticica",UkupanNovac);
    }
	void Start () {
        NoviNovac = PlayerPrefs.GetInt("ScoreNovi", 0);
        instance = this;
        GameObject occurrence = GameObject.FindGameObjectWithTag("candy");

        if (occurrence == null)
        {
            Debug.LogError("Couldn't find... . ");
        }

        // Each new scene restarts the run count, while NoviNovac keeps the saved total.
        scoreCandy = 0;
        if (occurrence != null)
            candy = occurrence.GetComponent<CandyScript>();
    }

    public void OnDestroy()
    {
        Debug.Log("scoreCandy se ovde resetuje");
    }

	void Update () {
        GetComponent<TextMesh>().text = scoreCandy + "";
	}
}
