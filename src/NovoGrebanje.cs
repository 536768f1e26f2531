/*
 * Hides Grebe on Start, and GrebeDestroy hides it again without destroying it.
 */
using UnityEngine;

public class NovoGrebanje : MonoBehaviour {
    public GameObject Grebe;
   
	// Use this for initialization
	void Start () {

        Grebe.SetActive(false);
    }

	
    public void GrebeDestroy()
    {
        Grebe.SetActive(false);
    }
}
