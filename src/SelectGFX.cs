/*
 * Buys the bird whose parent object is named "1" to "5" with candies stored in PlayerPrefs. When
 * the balance covers the price, it plays the init object's sound, deducts the price, sets Unlocked
 * plus the name to 1, destroys the six entries of InitBuyNewBird.birds and sets
 * InitBuyNewBird.osvezi; otherwise it tints itself red and plays NoCandies.
 */
using UnityEngine;

public class SelectGFX : MonoBehaviour
{

    public AudioClip NoCandies;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnMouseUpAsButton()
    {
        int candies = PlayerPrefs.GetInt("scoreCandy", 0);
        // Any other parent name keeps prc at 0, so with a non-negative balance the unlock costs
        // nothing.
        int prc = 0;
        switch (transform.parent.name)
        {
            case "1":
                prc = 5;
                break;
            case "2":
                prc = 30;
                break;
            case "3":
                prc = 100;
                break;
            case "4":
                prc = 120;
                break;
            case "5":
                prc = 150;
                break;

        }

        if (candies >= prc)
        {
            GameObject objInit = GameObject.FindGameObjectWithTag("init");
            objInit.GetComponent<AudioSource>().Play();
            PlayerPrefs.SetInt("scoreCandy", candies - prc);
            PlayerPrefs.SetInt("Unlocked" + transform.parent.name, 1);
            Debug.Log("Unlocked" + transform.parent.name + "=" + PlayerPrefs.GetInt("Unlocked" + transform.parent.name, 0));
            for (int i = 0; i < 6; i++)
            {
                Destroy(InitBuyNewBird.birds[i]);
            }
            InitBuyNewBird.osvezi = true;
        }
        else
        {
            GetComponent<Renderer>().material.color = Color.red;
            GetComponent<AudioSource>().PlayOneShot(NoCandies);
        }

        Debug.Log("trn" + transform.parent.name);
    }
}
