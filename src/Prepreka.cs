/*
 * Scores a passed obstacle when a "Krofna"-tagged object enters its trigger. It sets DalJeProso so
 * the next "KrajnjaGranica" hit is ignored, adds to the run and lifetime coin counts, saves the
 * lifetime total and plays a sound.
 */
using UnityEngine;

public class Prepreka : MonoBehaviour {

    public void OnTriggerEnter2D(Collider2D other)
    {
        if(other.gameObject.tag =="Krofna")
        {
                MainManager1.DalJeProso = true;
                MainManager1.Coins++;
                MainManager1.CoinsPravi++;
                PlayerPrefs.SetInt("LopticaSkace", MainManager1.CoinsPravi);

                GetComponent<AudioSource>().Play();
        }
    }
}
