/*
 * Persistent bridge between the game and methods of the Android activity for ads, rewarded video
 * and analytics events. Awake keeps one instance across scenes and starts a coroutine that queries
 * rewarded-video availability every 15 seconds. ImaLiVideoReward clears IMA_rewardVideo before
 * each query, IzAS_statusRewardVideo sets it, and Update uses it to choose which sleep-drink
 * button is shown. Finished videos arrive at IzAS_OdgledaoVideo, which hands out the reward
 * according to an id string. Every Android call is skipped in the editor and goes through
 * UnityPlayer's currentActivity.
 */
using UnityEngine;
using System.Collections;


public class adsUnity : MonoBehaviour {


	private bool Internet;

	public static bool IMA_rewardVideo;
	public static bool Ima_Banner;
	public static bool TestBanner;



	/// <summary>
	/// Seconds derived from the current minute, written by TimeNow.
	/// </summary>
	public float Time ;
	public float PressedTimeFloat;


	public static int Banneri;

	public float GeneralTime;
	public static adsUnity Instance = null;


	/// <summary>
	/// A nonzero value makes ShowBanner hide the banner instead of showing it. Loaded from the
	/// no_ads preference.
	/// </summary>
	public static int No_ads;


	void Awake()
	{

		// These statics are reset before the singleton check, so a duplicate instance resets them
		// too.
		Banneri = 0;
		TestBanner = false;

		// The default passed is the current static value, which is 0 on first load, so a missing
		// key leaves No_ads as it is.
		No_ads = PlayerPrefs.GetInt("no_ads",No_ads);
	


		if(Instance == null)
		{
			Instance = this;
			DontDestroyOnLoad(gameObject);
		}
		else if(Instance != this)
		{
			Destroy(gameObject);
			// Returning here keeps a duplicate from starting a second polling coroutine.
			return;
		}

		// Started by name so that TrebaDaUgasi can stop it; the string overload of StopCoroutine
		// stops only coroutines started by name.
		StartCoroutine ("ProveravajVideoKaoStoTrebalostAAAAlnooooo");


	

	}


	void OnEnable(){


		// Runs on every enable and resets the language to English.
		TextManager.LoadLanguage ("local_en");


	}
	



	public static void TrebaDaUgasi()
	{
		
		// Static entry point that throws if no instance has been stored yet.
		Instance.StopCoroutine ("ProveravajVideoKaoStoTrebalostAAAAlnooooo");
		
	}

	IEnumerator ProveravajVideoKaoStoTrebalostAAAAlnooooo(){

		
		while (true) {




			// The wait comes first, so the first query happens 15 seconds after start.
			yield return new WaitForSeconds (15);




			// No query is made in scene 0 or while the wardrobe, arrangement or xylophone is open.
			if (Application.loadedLevel!=0 && !Managers.Wardrobe.isActiveWarderobe && !Managers.Arrangement.isActiveArrangment && !Xylophone.IsOpenXyl)
			{

				ImaLiVideoReward();

			}


		
		}


	}
	
	void TimeNow()
	{
		// Minute of the hour times 60: at 14:25 this gives 1500. Values run from 0 to 3540 and
		// repeat every hour.
		Time = DateTimeNowInMin();
		
		PlayerPrefs.SetFloat("TimeADS",Time);
	}
	
	void PressedTimeFunc()
	{
		
		PressedTimeFloat = PressedTime();
		
	}
	
	
	
	
	int DateTimeNowInMin()
	{

		
		return System.DateTime.Now.Minute*60;
	}
	
	int PressedTime()
	{

		return System.DateTime.Now.Minute*60;
	}
	
	
	public static void ShowInterstitial(string ReklamePozicija)
	{

		
		// Nothing is shown until the firstLaunch preference exists.
		if(PlayerPrefs.HasKey ("firstLaunch"))
		{
			
		
		if (!Application.isEditor){
			
			//call the static function from the class in the the Android library
			using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					// The position string is passed unchanged to the activity method
					// Eclipse_Reklame.
					jo.Call("Eclipse_Reklame",ReklamePozicija);
					
				}
			}
			
		}	
		}
		
	}
	
	
	
	
	public static void ShowBanner()
	{

		
		// When No_ads is nonzero, the banner is hidden instead of shown.
		if (No_ads == 0) {

			
			if (!Application.isEditor) {
				
				//call the static function from the class in the the Android library
				using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
					using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity")) {
						jo.Call ("ShowBanner", "");
						
					}
				}
				
			}		
			
		
		}
		else
		{
			
			HideBanner();
			
		}
		
	}



	public void Banerce(string BanerIma)
	{

		// Sets the banner animator's parametar to 1. BanerceGAsi plays nevidese and returns the
		// parameter to 0.
		Managers.Room.Baner.SetInteger ("parametar", 1);

	
	}

	public void BanerceGAsi(string GasiBaner)
	{


		Managers.Room.Baner.Play ("nevidese");

		Managers.Room.Baner.SetInteger ("parametar", 0);


	}



	public static void HideBanner()
	{
		
		if (!Application.isEditor){
			
			//call the static function from the class in the the Android library
			using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					jo.Call("HideBanner","");
					
				}
			}
			
		}
		
	}
	
	void Update()
	{
		
		// Drink buttons are managed only in scene index 1 after first launch. With sleep at 40 or
		// below and the living room or bedroom active, NapitakReklama shows when IMA_rewardVideo
		// is set and NapitakPare otherwise. Every other case hides both, including while the
		// xylophone is open.
		if (Application.loadedLevel == 1)
		{
		
			if (PlayerPrefs.HasKey ("firstLaunch"))
			{
			
		
				if(Managers.Player.sleep.value<=40f){
					
					if(Managers.Room.livingRoom.activeInHierarchy || Managers.Room.BedRoom.activeInHierarchy)
					{
						
						if(!Xylophone.IsOpenXyl)
						{
							
						if(IMA_rewardVideo)
						{
							
							Managers.Room.NapitakReklama.SetActive(true);
							Managers.Room.NapitakPare.SetActive(false);
							
						}else if(!IMA_rewardVideo)
						{
							
							Managers.Room.NapitakReklama.SetActive(false);
							Managers.Room.NapitakPare.SetActive(true);
							
						}
							
						}
						else if(Xylophone.IsOpenXyl)
						{
							

							
							Managers.Room.NapitakReklama.SetActive(false);
							Managers.Room.NapitakPare.SetActive(false);
							
						}
						
					}
					else if(!Managers.Room.livingRoom.activeInHierarchy || !Managers.Room.BedRoom.activeInHierarchy)
					{
						
						// Reached only when neither room is active, because the test above failed.
						Managers.Room.NapitakReklama.SetActive(false);
						Managers.Room.NapitakPare.SetActive(false);
						
					}
					
				}
				else
				{
					
					Managers.Room.NapitakReklama.SetActive(false);
					Managers.Room.NapitakPare.SetActive(false);
					
				}
			}

		}
	}







	
	public void ImaLiVideoReward()
	{


		// Cleared before each query, so Update shows NapitakPare until IzAS_statusRewardVideo sets
		// the flag again.
		IMA_rewardVideo = false;


		
		
		Debug.Log ("ZovesVideoReward");
		
		if (!Application.isEditor){
			
			//call the static function from the class in the the Android library
			using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					

					jo.Call("ImaLiVideoReward","");

					
				}
			}
			
		}





	}

	public static void ShowRewardVide0(string videoPozicija)
	{
		
		
		// Also clears the flag, so Update shows NapitakReklama again only after
		// IzAS_statusRewardVideo sets it.
		IMA_rewardVideo = false;
		
		
		
		Debug.Log ("VideoShow");
		
		if (!Application.isEditor){
			
			//call the static function from the class in the the Android library
			using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					

					jo.Call("ShowRewardVide0",videoPozicija);

					
				}
			}
			
		}
		
		
		
		
		
	}
	
	
	
	
	
	public void FlurryFunkcija(string str)
	{
		
		if (!Application.isEditor){
			
			//call the static function from the class in the the Android library
			using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					// Sends str as an analytics event through the activity method callFlurry.
					jo.Call("callFlurry",str);
					
				}
			}
			
		}
		
	}
	
	
	
	public void ReklamaHapiness()
	{

		
		// Events are sent only when GeneralTime exceeds 180. For example, in scene 3 ReklamaEat
		// sends EatButton***3; the other Reklama methods follow the same pattern.
		if (GeneralTime > 180) {
			
			FlurryFunkcija("HappynesButton***" + Application.loadedLevel.ToString());
			
			print ("HappynesButton***" + Application.loadedLevel.ToString());
		}
		
	}
	
	public void ReklamaEat()
	{

		
		if(GeneralTime>180)
		{
			
			FlurryFunkcija("EatButton***" + Application.loadedLevel.ToString());
			print ("EatButton" + Application.loadedLevel.ToString());
		}
		
	}
	
	public void ReklamaWc()
	{

		
		if(GeneralTime>180)
		{
			FlurryFunkcija("WCButton***" + Application.loadedLevel.ToString());
			print ("WCButton"+ Application.loadedLevel.ToString());
		}
	}
	
	public void ReklamaSleep()
	{

		
		
		if(GeneralTime>180)
		{
			FlurryFunkcija("SleepButton***" + Application.loadedLevel.ToString());
			print ("SleepButton" + Application.loadedLevel.ToString());
		}
	}
	
	public void ReklamaMiniGame1()
	{

		
		
		if(GeneralTime>180)
		{
			FlurryFunkcija("MiniGame1n***" + Application.loadedLevel.ToString());
			print ("MiniGame1"+ Application.loadedLevel.ToString());
		}
	}
	
	public void ReklamaMiniGame2()
	{

		
		
		
		if(GeneralTime>180)
		{
			FlurryFunkcija("MiniGame2***" + Application.loadedLevel.ToString());
			print ("MiniGame2" + Application.loadedLevel.ToString());
		}
	}
	
	public void ReklamaMiniGame3()
	{

		
		if(GeneralTime>180)
		{
			FlurryFunkcija("MiniGame3***" + Application.loadedLevel.ToString());
			print ("Mini3" + Application.loadedLevel.ToString());
		}
	}
	
	
	public void ReklamaMiniGame4()
	{

		
		if(GeneralTime>180)
		{
			FlurryFunkcija("MiniGame4***" + Application.loadedLevel.ToString());
			print ("Mini4" + Application.loadedLevel.ToString());
		}
	}
	
	
	public void ReklamaMiniGame5()
	{

		
		
		if(GeneralTime>180)
		{
			FlurryFunkcija("MiniGame5***" + Application.loadedLevel.ToString());
			print ("Mini5" + Application.loadedLevel.ToString());
		}
	}
	
	
	
	
	//purchase

	public void Buy1()
	{

		// Buy1 to Buy11 forward by name to the object called Ads. SendMessage calls the method on
		// each component there that has it, and logs an error if none does.
		GameObject.Find ("Ads").SendMessage ("BuyNonConsumable_1");

		}



	public void Buy2()
	{
		
		
		GameObject.Find ("Ads").SendMessage ("BuyNonConsumable_2");
		
	}



	public void Buy3()
	{
		
		
		GameObject.Find ("Ads").SendMessage ("BuyNonConsumable_3");
		
	}

	public void Buy4()
	{
		
		
		GameObject.Find ("Ads").SendMessage ("BuyNonConsumable_4");
		
	}


	public void Buy5()
	{
		
		
		GameObject.Find ("Ads").SendMessage ("BuyNonConsumable_5");
		
	}



	public void Buy6()
	{
		
		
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




	//Reward

	public void  IzAS_statusRewardVideo(string test)
	{
		
		
		// Marks a rewarded video as available. The gift appears unless the xylophone is open.
		IMA_rewardVideo  = true;


			
			if(!Xylophone.IsOpenXyl)
			{
				
					Managers.Room.Gift.SetActive (true);
				
			}
			else if(Xylophone.IsOpenXyl)
			{
				
		
					Managers.Room.Gift.SetActive (false);
				
				
			}
		
	
		
		
	}
	
	
	
	
	
	public void IzAS_OdgledaoVideo(string kojivideo){


		// Branches on the reward id, and a null id throws at Equals. Most ids send Odgledano to a
		// scene object found by name, which must exist in the current scene.
		if(kojivideo.Equals("zaGameOver")){


			// Only scene index 8 has the car to notify; in any other scene this id does nothing.
			if(Application.loadedLevel==8)
			{
				
				GameObject.Find ("car").SendMessage ("Odgledano");

			}


		}else if(kojivideo.Equals("zaSpavanje")){


			// The sleep reward mutes the mixer at -80 dB, fills sleep to 100 and syncs the slider
			// and percentage text. It then moves the character and saves preferences.
			Managers.Room.mixer.SetFloat ("MasterVolume", -80f);
			Managers.Room.odgledaoNapitakSpavanje.SetActive(true);

		
			
			Managers.Player.sleep.value  = 100f;
			
			Managers.Player.sleep.slid.value = Managers.Player.sleep.value;
			Managers.Player.sleep.SetPercentageText ();

			Managers.Room.Character.transform.position = Managers.Room.PausePosition;
			
			
			PlayerPrefs.Save();

		}else if(kojivideo.Equals("zaPles")){

		
			GameObject.Find ("Granica").SendMessage ("Odgledano");
			
		}else if(kojivideo.Equals("DupliCoinsBirds")){

		
			GameObject.Find ("Dupli").SendMessage ("Odgledano");
			
		}else if(kojivideo.Equals("NastaviBricks")){

		
			GameObject.Find ("MainCanvas").SendMessage ("Odgledano");
			
		}else if(kojivideo.Equals("DupliCoins2048")){

		
			GameObject.Find ("GameManager").SendMessage ("Odgledano");
			
		}else if(kojivideo.Equals("DupliCoinsDonut")){

		
			GameObject.Find ("PanelGlavni").SendMessage ("Odgledano");
			
		}else if(kojivideo.Equals("DupliCoinsDrawLines")){

		
			GameObject.Find ("ManagerDriveLine").SendMessage ("Odgledano");
			
		}else if(kojivideo.Equals("DupliCoinsBubbles")){

		
			GameObject.Find ("ShapesManager").SendMessage ("Odgledano");
			
		}else if(kojivideo.Equals("DupliCoinsTapNJump")){

		
			GameObject.Find ("Canvas_ingameUI").SendMessage ("Odgledano");
			
		}else if(kojivideo.Equals("DupliCoinsClocks")){

		
			GameObject.Find ("Canvas").SendMessage ("Odgledano");
			
		}else if(kojivideo.Equals("DupliCoinsCircle")){

		
			GameObject.Find ("MainMenu").SendMessage ("Odgledano");
			
		}else if(kojivideo.Equals("Kupljeno")){
			
			
			// The three Kupljeno ids call the matching IDEEEE method on the arrangement manager.
			Managers.Arrangement.IDEEEE();
			
		}else if(kojivideo.Equals("Kupljeno2")){
			
			
			Managers.Arrangement.IDEEEE2();
			
		}else if(kojivideo.Equals("Kupljeno3")){
			
			
			Managers.Arrangement.IDEEEE3();
			
		}else if(kojivideo.Equals("easterVideo")){
			
			
			Managers.Room.thanksforWatchingEgg.SetActive(true);
			
			Managers.Room.WatchVideoEgg.SetActive(false);
			
			
			// With sumCoins at 20 the label reads You Get 100 Coins. VideoCoins runs after the
			// label is set.
			Managers.Room.eggThanksWatch.text="You Get "+(Managers.Room.sumCoins*5).ToString()+" Coins";
			easterManager.instance.VideoCoins();
			
			
			
		}else{

		
			// Any id not listed above is handled as the general video reward: the gift is hidden,
			// the character moves to the pause spot and the mixer is muted. Coins are then saved
			// and Room.OdgledaoVideo runs.
			Managers.Room.Gift.SetActive(false);
		

		
			Managers.Room.Character.transform.position = Managers.Room.PausePosition;
			
			
			Managers.Player.anim.Play ("miniGame");
			
			Managers.Room.mixer.SetFloat ("MasterVolume", -80f);
			
			PlayerPrefs.SetInt("coins",Managers.Coin.value);
			PlayerPrefs.Save();	


			
			Managers.Room.OdgledaoVideo();
			
		}
		
		
		
		
	}

}
