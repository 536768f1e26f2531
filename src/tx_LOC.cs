/*
 * Each time it is enabled, sets its object's text to TextManager.GetText(STRING), on a UI Text or,
 * when textMeshbool is set, on a TextMesh.
 */
using UnityEngine;
public class tx_LOC : MonoBehaviour
{
	public string STRING;
	public bool textMeshbool;



	void OnEnable()
	{




		if(!textMeshbool)
		{

			if(TextManager.isRussian){
				
				// Only UI Text labels switch to the Russian font; TextMesh labels keep their own
				// font.
				this.gameObject.GetComponent<UnityEngine.UI.Text>().font = TextManager.s_russianFont;
				Debug.Log ("Ucitan ruski");

				
				
				
			}

			
			
			
			
			this.gameObject.GetComponent<UnityEngine.UI.Text>().text = TextManager.GetText(STRING);
		}
		else
		{

			this.gameObject.GetComponent<TextMesh>().text = TextManager.GetText(STRING);
		}

	}


}
