/*
 * Switches a table scene between two preset layouts. Manje applies the small set and Veliko the
 * large set, moving Sto and three food objects to world positions and rescaling Tanjiri.
 */
using UnityEngine;
using UnityEngine.UI;
public class MalaVelikaPolozaj : MonoBehaviour {
	public GameObject Sto;
	public RectTransform Tanjiri;
	public GameObject Food1;
	public GameObject Food2;
	public GameObject Food3;
	public Vector3 StoKadJeMala; //mala kada unesem sto je dole desno
	public Vector3 TanjiriMali;
	public Vector3 Food1KadJeMala;
	public Vector3 Food2KadJeMala;
	public Vector3 Food3KadJeMala;

	public Vector3 StoKadJeVelika; // veliko
	public Vector3 TanjiriVeliki;
	public Vector3 Food1KadJeVelika;
	public Vector3 Food2KadJeVelika;
	public Vector3 Food3KJeVelika;
	// Use this for initialization
	void Start () {
		
	}
	
	public void Manje()
    {
		Sto.transform.position = StoKadJeMala;
		// Tanjiri receives a scale, not a position, so its vector pair holds scale factors, while
		// the other four pairs are world-space positions.
		Tanjiri.transform.localScale = TanjiriMali;
		Food1.transform.position = Food1KadJeMala;
		Food2.transform.position = Food2KadJeMala;
		Food3.transform.position = Food3KadJeMala;

	}

	public void Veliko()
	{
		Sto.transform.position = StoKadJeVelika;
		Tanjiri.transform.localScale = TanjiriVeliki;
		Food1.transform.position = Food1KadJeVelika;
		Food2.transform.position = Food2KadJeVelika;
		Food3.transform.position = Food3KJeVelika;

	}
}
