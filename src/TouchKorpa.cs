/*
 * Resolves each egg's trigger hits in the catching game through shared state on Managers.Room.
 * Touching KorpaEnd counts as a catch and touching GameOver as a miss; either way the egg respawns
 * at the top at a random x. A caught black egg costs a life and freezes all eggs until ChangeColor
 * releases them a second later. At zero lives, SacekajEgg or its inline copy offers a reward video
 * or shows game over.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class TouchKorpa: MonoBehaviour {
    
    int sumFinal;

    /// <summary>
    /// Invoked one second after a black egg is caught; it unfreezes the eggs and returns the fur to
    /// white.
    /// </summary>
    public void ChangeColor() {
        ContinueEggs();
        Managers.Room.FurMaterial.color = new Color(1, 1, 1, 1);
    }

    /// <summary>
    /// Freezes position and rotation of every egg body listed in EggsRigid; ContinueEggs undoes it.
    /// </summary>
    public void StopEggs() {
        for(int i = 0; i < Managers.Room.EggsRigid.Length; i++) {
            Managers.Room.EggsRigid[i].constraints = RigidbodyConstraints2D.FreezeAll;
        }
    }

    public void ContinueEggs() {
        for(int i = 0; i < Managers.Room.EggsRigid.Length; i++) {
            Managers.Room.EggsRigid[i].constraints = RigidbodyConstraints2D.None;
        }
    }
    /// <summary>
    /// Invoked by name 1.2 seconds after a black egg takes the last life. With coins and
    /// IMA_rewardVideo true it offers a video, e.g. sumCoins 3 shows 15; otherwise GameOverEaster
    /// appears.
    /// </summary>
    public void SacekajEgg() {
        if (Managers.Room.sumCoins > 0) {
            if (adsUnity.IMA_rewardVideo == true) {
                Managers.Room.eggsFallObject.SetActive(false);
                Managers.Room.WatchVideoEgg.SetActive(true);
                sumFinal = Managers.Room.sumCoins * 5;
                Managers.Room.eggTextMore.text = "Watch video to double " + sumFinal.ToString() + " your coins?";
            } else {
                Managers.Room.eggsFallObject.SetActive(false);
                Managers.Room.GameOverEaster.SetActive(true);
            }

        } else {
            Managers.Room.eggsFallObject.SetActive(false);
            Managers.Room.GameOverEaster.SetActive(true);
        }
    }
    public void OnTriggerEnter2D(Collider2D other) {
        if(other.gameObject.name == "KorpaEnd") {
            if(name == "jajeCrno") {
                StopEggs();
                // Darkens the fur to mark the hit; ChangeColor resets it after one second.
                Managers.Room.FurMaterial.color = new Color(0.3f, 0.3f, 0.3f, 1);
                Managers.Room.blackEggParticle.Play();
                Managers.Room.GlobalAudioSource.clip = Managers.Room.Bomba;
                Managers.Room.GlobalAudioSource.Play();
                Managers.Room.LifePoints--;
                // Hides the heart whose child index equals the new LifePoints, e.g. going from 3
                // to 2 hides child 2.
                Managers.Room.heartsEaster.transform.GetChild(Managers.Room.LifePoints).gameObject.SetActive(false);
                if(Managers.Room.LifePoints == 0) {
                    // The end screen appears 1.2 seconds later, after ChangeColor has already run
                    // at one second.
                    Invoke("SacekajEgg", 1.2f); 
                }
                transform.localPosition = new Vector3(UnityEngine.Random.Range(-6.65f, 6.65f), 2.76f, 0);
                Managers.Room.blackEgg.SetActive(false);
                Invoke("ChangeColor", 1);

            } else { 
                Managers.Room.EasterPoints++;
                // Eggs caught this round: ten for each coin paid, as the count restarts at ten.
                int caught = Managers.Room.sumCoins * 10 + Managers.Room.EasterPoints;
                // Each threshold passed starts a coroutine enabling one more falling egg a second
                // later; e.g. sumCoins 1 and EasterPoints 3 gives 13, starting the second, third
                // and fourth.
                if(caught > 4) {

                    StartCoroutine("PaliDrugo");

                }
                if(caught > 9) {

                    StartCoroutine("PaliTrece");

                }
                if(caught > 12) {

                    StartCoroutine("PaliCetvrto");

                }
                if(caught > 15) {

                    StartCoroutine("PaliPeto");

                }    
                Debug.Log("Upao");
                Managers.Room.GlobalAudioSource.clip = Managers.Room.ShowerCurtainClose;
                Managers.Room.GlobalAudioSource.Play();
                Managers.Room.HearstCollect.Play();
                Managers.Room.KorpaEaster.Play("in");
                // Integer Range excludes its upper bound, so the roll is 1 to 5 and two of the
                // five values, 40 percent, turn on the black egg.
                int EggColRancroll = UnityEngine.Random.Range(1, 6);
                if(EggColRancroll == 2 || EggColRancroll == 4) {
                    Managers.Room.blackEgg.SetActive(true);
                }
                // Every tenth catch becomes a coin: sumCoins rises, StartCoins is called and
                // EasterPoints goes back to zero.
                if(Managers.Room.EasterPoints >= 10) {
                    Managers.Room.sumCoins++;
                    easterManager.instance.StartCoins();
                    Managers.Room.GlobalAudioSource.clip = Managers.Inventory.Click;
                    Managers.Room.GlobalAudioSource.Play();
                    Managers.Room.EasterPoints = 0;
                }
                transform.localPosition = new Vector3(UnityEngine.Random.Range(-6.65f, 6.65f), 2.76f, 0);
                // Float Range includes both ends, so the new downward speed is anywhere from 0 to
                // 12 units per second.
                GetComponent<Rigidbody2D>().velocity = new Vector3(0, UnityEngine.Random.Range(0f, -12f), 0);
                // Picks one of Eggs[0] to Eggs[8], so Eggs needs at least nine sprites.
                int eggIndex = UnityEngine.Random.Range(0, 9);
                GetComponent<SpriteRenderer>().sprite=Managers.Room.Eggs[eggIndex];
            }


        }
        if(other.gameObject.name == "GameOver") {
            // A missed black egg costs nothing; it is only reset and hidden.
            if(name == "jajeCrno") {
                transform.localPosition = new Vector3(Random.Range(-6.65f, 6.65f), 2.76f, 0);
                GetComponent<Rigidbody2D>().velocity = new Vector3(0, UnityEngine.Random.Range(0f, -12f), 0);
                Managers.Room.blackEgg.SetActive(false);
            } else if (Managers.Room.LifePoints > 0) {
                Managers.Room.GlobalAudioSource.clip = Managers.Room.ErrorZvuk;
                Managers.Room.GlobalAudioSource.Play();
                Managers.Room.LifePoints--;
                Debug.Log(Managers.Room.LifePoints + "KolkoJeLifePoints" + Managers.Room.heartsEaster.transform.childCount + "KolkoJeChild");
                Managers.Room.heartsEaster.transform.GetChild(Managers.Room.LifePoints).gameObject.SetActive(false);
                // Same choice as SacekajEgg, made immediately and with slightly different prompt
                // text.
                if(Managers.Room.LifePoints == 0) {
                    if (Managers.Room.sumCoins > 0) {
                        if (adsUnity.IMA_rewardVideo == true) {
                            Managers.Room.eggsFallObject.SetActive(false);
                            Managers.Room.WatchVideoEgg.SetActive(true);
                            sumFinal = Managers.Room.sumCoins * 5;
                            Managers.Room.eggTextMore.text = "Watch video to double " + sumFinal.ToString() + " coins?";
                        } else {
                            Managers.Room.eggsFallObject.SetActive(false);
                            Managers.Room.GameOverEaster.SetActive(true);
                        }

                    } else {
                        Managers.Room.eggsFallObject.SetActive(false);
                        Managers.Room.GameOverEaster.SetActive(true);
                    }

                }
                transform.localPosition = new Vector3(Random.Range(-6.65f, 6.65f), 2.76f, 0);
                GetComponent<Rigidbody2D>().velocity = new Vector3(0, UnityEngine.Random.Range(0f, -12f), 0);
                int eggIndex = UnityEngine.Random.Range(0, 9);
                GetComponent<SpriteRenderer>().sprite=Managers.Room.Eggs[eggIndex];
            }

        }
    }
    /// <summary>
    /// Each of these coroutines waits one second, then activates one extra egg object; they are
    /// started by name, so renaming them breaks the calls.
    /// </summary>
    IEnumerator PaliDrugo() {

        yield return new WaitForSeconds(1);

        Managers.Room.DrugoJaje.SetActive(true);
    }
    IEnumerator PaliTrece() {

        yield return new WaitForSeconds(1);

        Managers.Room.TreceJaje.SetActive(true);
    }
    IEnumerator PaliCetvrto() {

        yield return new WaitForSeconds(1);

        Managers.Room.CetvrtoJaje.SetActive(true);
    }
    IEnumerator PaliPeto() {

        yield return new WaitForSeconds(1);

        Managers.Room.PetoJaje.SetActive(true);
    }
}
