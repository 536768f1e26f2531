/*
 * Fills five price labels from Purchaser's static local-price strings and forwards six buy actions
 * to the store code. On a device, Start finds the Purchaser on the object named Ads, calls
 * OsveziCene, then copies prices 1 to 5. In the editor the labels keep their authored text.
 */
using UnityEngine;
public class PrikazijLocCenu : MonoBehaviour {

	public GameObject text1;
	public GameObject text2;
	public GameObject text3;
	public GameObject text4;
	public GameObject text5;
	public GameObject text6;

	void Start () {
		if (!Application.isEditor) {

						// Requires an object named Ads with a Purchaser on it; otherwise the
						// chained call throws. text6 receives no price here.
						Purchaser P = GameObject.Find ("Ads").GetComponent<Purchaser> ();
						P.OsveziCene ();

						text1.GetComponent<UnityEngine.UI.Text> ().text = Purchaser.kProductIDNonConsumable_localPrice_1;
						text2.GetComponent<UnityEngine.UI.Text> ().text = Purchaser.kProductIDNonConsumable_localPrice_2;
						text3.GetComponent<UnityEngine.UI.Text> ().text = Purchaser.kProductIDNonConsumable_localPrice_3;
				text4.GetComponent<UnityEngine.UI.Text>().text = Purchaser.kProductIDNonConsumable_localPrice_4;
				text5.GetComponent<UnityEngine.UI.Text>().text = Purchaser.kProductIDNonConsumable_localPrice_5;
				
		}
	}

	public void Buy1()
	{
			
		// Buy1 to Buy3 call Purchaser.Instance directly, while Buy4 to Buy6 send a message by name
		// to the Ads object.
		Purchaser.Instance.BuyNonConsumable_1 ();
		Debug.Log ("Kupi BuyNonConsumable_1");
			
	}

	
	public void Buy2()
	{
			
		Purchaser.Instance.BuyNonConsumable_2 ();
		Debug.Log ("Kupi BuyNonConsumable_2");
			
	}

	
	public void Buy3()
	{
			
		Purchaser.Instance.BuyNonConsumable_3 ();
			
	}
	
	
	public void Buy4()
	{
			
			
		GameObject.Find ("Ads").SendMessage ("BuyNonConsumable_4");
		Debug.Log ("Kupi BuyNonConsumable_4");
			
	}

	
	public void Buy5()
	{
		
		
		GameObject.Find ("Ads").SendMessage ("BuyNonConsumable_5");
		
	}

	
	public void Buy6()
	{
		
		
		GameObject.Find ("Ads").SendMessage ("BuyNonConsumable_6");
		
	}
}
