/*
 * Loads a translation table from a text resource written as msgid and msgstr line pairs, and
 * serves lookups that fall back to the key itself. LoadLanguage parses the file into a static
 * Hashtable and records whether the language is Russian, choosing a font for that case. It then
 * re-enables the parent of every tx_LOC so those labels redraw through GetText. All of this state
 * is static, so one table serves the whole game.
 */
using UnityEngine;
using System;
using System.IO;

using System.Collections;

public class TextManager : MonoBehaviour
{

	
	
	static TextManager instance;
	static Hashtable textTable;
	public static TextManager Instance1 = null;
	
	public static Font s_russianFont;
	public static  bool isRussian = false;
	
	
	static string tmpJez;
	
	
	TextManager()
	{
		
	}
void Awake ()
{
if(Instance1 == null)
{
Instance1 = this;
DontDestroyOnLoad(gameObject);
}
else if(Instance1 != this)
{
Destroy(gameObject);
}
}
	public void SetLanguage(string lang)
	{
		
		tmpJez = "set-" + lang;
		
		
		// Falls back to English when the requested file is absent; if English is also absent, the
		// old table stays as it was.
		if (!LoadLanguage(lang))
		{// if file doesn't exist for this language, load default lang
			
			LoadLanguage("local_en");
		}
		
		
	}
	
	
	static TextManager Instance
	{
		get
		{
			if(instance == null)
			{
				// Creates a new GameObject named _LNG with a TextManager when none is stored yet.
				instance = (TextManager)new GameObject("_LNG").AddComponent( typeof(TextManager) );
			}
			return instance;
		}
	}
	
	
	
	
	public static TextManager GetInstance()
	{
		return Instance;
	}
	
	public static bool LoadLanguage(string filename)
	{
		
		if(string.Equals (filename, "local_ru")) {
			
			
			
			isRussian = true;
			Debug.Log ("Detektovan - Ucitan ruski");
			s_russianFont = (Font)Resources.Load("Vegur-Bold");
			
			
			
			
			// Uses the built-in Arial when the Vegur-Bold resource is missing.
			if(s_russianFont == null) {
				s_russianFont = Resources.GetBuiltinResource(typeof(Font), "Arial.ttf") as Font; 
				
			} 
			
			
			
		} else {
			isRussian = false;
		}
		
		
		
		
		
		tmpJez  = ("Load-" + filename);
		GetInstance();
		if(filename == null)
		{
			textTable = null;
			return false;
		}
		
		
		string path= "Languages/" + filename + string.Empty ;
		
		
		
		
		
		var languageAsset = (TextAsset)Resources.Load(path, typeof(TextAsset));
		
		// Returns before the table is cleared, so a missing file leaves the previous translations
		// in place.
		if(languageAsset == null)
		{
			
			return false;
		}
		
		if(textTable == null)
		{
			textTable = new Hashtable();
		}
		textTable.Clear();
		
		
		StringReader textReader = new StringReader(languageAsset.text);
		
		string linebuffer = null;
		string originaltext = null ;
		string currentKey = null ;
		string translatedtext = null ;
		while((linebuffer = textReader.ReadLine()) != null)
		{
			
			
			if(linebuffer.StartsWith("msgid \""))
			{// original text
				
				// Strips the prefix and the closing quote: for the 13-character line msgid
				// "Hello", Substring(7, 5) gives Hello. The msgstr branch below strips a prefix
				// one character longer in the same way.
				originaltext = linebuffer.Substring(7, linebuffer.Length - 8) ;
				
				
				
				currentKey = originaltext ;
				
				
				
				
				
				
			}
			else if(linebuffer.StartsWith("msgstr \""))
			{// text translated
				
				
				translatedtext = linebuffer.Substring(8, linebuffer.Length - 9) ;
				
				
				
				
			}
			else if
				
				 (originaltext != null && translatedtext != null)
			{// update table
				
				
				// A pair is stored only when some later non-msg line arrives, so a file that ends
				// right after its last msgstr drops that pair. A repeated msgid makes Add throw.
				textTable.Add(originaltext, translatedtext) ;
				translatedtext = null ;
				originaltext = null ;
				
				
			}
			else if (translatedtext == null ) //finding multiple lines
			{
				
				
				// Reached after a pair has been stored and both holders are null. This line
				// replaces the last key's translation, and further lines are appended with a
				// newline by the branch below.
				translatedtext = linebuffer ;
				textTable.Remove(currentKey);
				textTable.Add(currentKey, translatedtext) ;
				
				
			}
			else  
				
			{
				translatedtext = translatedtext + "\n" + linebuffer ;
				textTable.Remove(currentKey);
				textTable.Add(currentKey, translatedtext) ;
				
			}
			
		}
		
		
		
		
		
		// FindObjectsOfType returns only active labels. Toggling each parent off and on reruns
		// tx_LOC.OnEnable so the new text and font appear; it also re-enables everything else
		// under that parent.
		tx_LOC[] labels = FindObjectsOfType( typeof( tx_LOC ) ) as tx_LOC[];
		foreach( tx_LOC label in labels) {
			label.transform.parent.gameObject.SetActive(false);
			label.transform.parent.gameObject.SetActive(true);
			
		}
		
		
		textReader.Close();
		return true;
		
	}
	
	
	
	
	public static string GetText(string key)
	{
		
		if( key != null && textTable != null && textTable.ContainsKey(key))
		{
			string translation = ((string)textTable[key]);
			// An empty translation counts as missing: GetText("Play") returns Play unless the
			// table maps it to a non-empty string.
			if (translation.Length > 0) 
			{
				key = translation ;
			}
		}
		
		
		return key;
	}
	
	
	
}
