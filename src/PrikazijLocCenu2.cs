/*
 * Second price panel. Outside the editor, Start refreshes prices through the Purchaser on Ads and
 * writes local prices 6 to 10 into text1 to text5. Buy6 to Buy11 each send BuyNonConsumable with
 * the same number to the Ads object.
 */
using UnityEngine;
public class PrikazijLocCenu2 : MonoBehaviour {
	
	public GameObject text1;
	public GameObject text2;
	public GameObject text3;
	public GameObject text4;
	public GameObject text5;



	void Start () {
		if (!Application.isEditor) {
			
			// Throws if no object named Ads exists or it has no Purchaser.
			Purchaser P = GameObject.Find ("Ads").GetComponent<Purchaser> ();
			P.OsveziCene ();
			
			
			
			
			text1.GetComponent<UnityEngine.UI.Text>().text = Purchaser.kProductIDNonConsumable_localPrice_6;
			text2.GetComponent<UnityEngine.UI.Text>().text = Purchaser.kProductIDNonConsumable_localPrice_7;
			text3.GetComponent<UnityEngine.UI.Text>().text = Purchaser.kProductIDNonConsumable_localPrice_8;
			text4.GetComponent<UnityEngine.UI.Text>().text = Purchaser.kProductIDNonConsumable_localPrice_9;
			text5.GetComponent<UnityEngine.UI.Text>().text = Purchaser.kProductIDNonConsumable_localPrice_10;




			
		}
	}
	





	
	public void Buy6()
	{
		
		
		// SendMessage calls the named method on every component of Ads that has it, and logs an
		// error if none does. Buy11 has no price label on this panel.
		GameObject.Find ("Ads").SendMessage ("BuyNonConsumable_6");
		
	}
	
	
	public void Buy7()
	{
		
		
		GameObject.Find ("Ads").SendMessage ("BuyNonConsumable_7");
		
	}
	
	public void Buy8()
	{
		
		
		GameObject.Find ("Ads").SendMessage ("BuyNonConsumable_8");
		
	}
	
	
	public void Buy9()
	{
		
		
		GameObject.Find ("Ads").SendMessage ("BuyNonConsumable_9");
		
	}
	
	public void Buy10()
	{
		
		
		GameObject.Find ("Ads").SendMessage ("BuyNonConsumable_10");
		
	}
	
	
	public void Buy11()
	{
		
		
		GameObject.Find ("Ads").SendMessage ("BuyNonConsumable_11");
		
	}
}
