/*
 * Handles a potion popup tied to the sleep value. KupljenNapitak opens Napitak1. Yes requests a
 * reward video through adsUnity, closes the popup and goes to the living room; No closes it and
 * re-enters the living room or bedroom. KupljenNapitakPare spends 70 coins to set
 * Managers.Player.sleep to 100, runs Partikal1 for two seconds, then plays a potion animation.
 */
using System.Collections;
using UnityEngine;

public class NapitakSpavanje : MonoBehaviour{

  public GameObject Napitak1;
  public ParticleSystem Partikal1;
  
  private void Start(){
    
  }


  public void KupljenNapitak(){
    Napitak1.SetActive(true);
    Managers.Room.Character.transform.position = Managers.Room.PausePosition;
    Managers.Player.anim.Play("Settings");
  }


  public void Yes(){
    adsUnity.ShowRewardVide0("zaSpavanje");
    Napitak1.SetActive(false);
    Managers.Room.OpenPause = false; 
    Managers.Room.goToLivingRoom();
    
    PlayerPrefs.Save();
    Managers.Player.anim.Play("Settings");

    // Only on a device, this calls "callFlurry_single" on the current Android activity; the using
    // blocks release the Java references.
    if (!Application.isEditor){
      using (var class_player = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
        using (var object_currentActivity = class_player.GetStatic < AndroidJavaObject > ("currentActivity")){
          object_currentActivity.Call("callFlurry_single", "NapitakSpavanje");
        }
      }
    }
  }
   

  public void No(){
    Napitak1.SetActive(false);
    Managers.Room.OpenPause = false; 
    if (Managers.Room.livingRoom.activeInHierarchy){
      Managers.Room.goToLivingRoom();
      
    }else if (Managers.Room.BedRoom.activeInHierarchy){
      Managers.Room.goToBedRoom();
       if (Managers.Player.isAwake) {
           Managers.Player.anim.Play("SpavacaIdleBudan");
       } else {
           Managers.Player.anim.Play("SpavaSoba");
       }
    }
  }

  public void KupljenNapitakPare(){
    // With fewer than 70 coins, nothing happens.
    if (Managers.Coin.value >= 70){
      Managers.Player.sleep.value = 100;
      Managers.Player.sleep.slid.value = Managers.Player.sleep.value;
      Managers.Player.sleep.SetPercentageText();
      Managers.Coin.RemoveCoins(70);

      PlayerPrefs.Save();
      
      if (!Managers.Room.BedRoom.activeInHierarchy){
        Managers.Player.anim.Play("smehpartikal");
      }
      Partikal1.enableEmission = true;
      StartCoroutine("Sacekaj");
      
    }
  }

  public void GasiPartikal(){
    Partikal1.enableEmission = false;
  } 
  /// <summary>
  /// Stops the particles after 2 seconds, then plays "max potion" in the living room and "sp max
  /// potion" anywhere else.
  /// </summary>
  private IEnumerator Sacekaj(){
    yield return new WaitForSeconds(2f);
    GasiPartikal();    
    if(Managers.Room.livingRoom.activeInHierarchy){
    Managers.Player.anim.Play("max potion"); 
    }else{ Managers.Player.anim.Play("sp max potion"); }
  }

}
