/*
 * Launches each mini-game scene from a hub. A public entry method may clear a game-specific
 * PlayerPrefs key, may show an interstitial through adsUnity, applies the stored sound setting
 * with Zvuk, and then starts its matching coroutine. Each coroutine marks firstLaunch, lets
 * Managers.Player and Managers.Room save their state, and writes PlayerPrefs to disk. It then
 * waits a fraction of a second and loads the game's scene by build index. Outside the editor, it
 * finally reports a game label to the current Android activity through callFlurry_single. The
 * coroutines run on this MonoBehaviour, so its GameObject must be active when an entry method is
 * called, or Unity will refuse to start them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Audio;
using UnityEngine.UI;

public class GameMiniMAnager : MonoBehaviour
{
    /// <summary>
    /// Mixer whose exposed volume Zvuk writes; it must be assigned in the Inspector, because every
    /// entry method calls Zvuk before starting its coroutine.
    /// </summary>
    public AudioMixer mixer;

    /// <summary>
    /// Sound saved off (2) mutes the mixer at -80 dB, the mixer floor, and otherwise restores
    /// -3.9 dB. The mixer asset must expose a parameter named exactly "MasterVolume".
    /// </summary>
    public void Zvuk()
    {
        // SoundSave is a static read at call time, so the mixer follows the setting as it stands
        // when the entry method runs; any value other than 2, including 0, takes the else branch.
        if (MicControlC.SoundSave == 2)
        {
            mixer.SetFloat("MasterVolume", -80f);
        }
        else
        {
            mixer.SetFloat("MasterVolume", -3.9f);
        }
    }
    /// <summary>
    /// Loads scene 14 via Waith2048; together with OpenJump, CatFly and OpenStrela, it is one of
    /// the entry methods that delete no PlayerPrefs key before starting.
    /// </summary>
    public void Open2048()
    {
        Zvuk();
        StartCoroutine(Waith2048(0.3f));
    }

    public void OpenDrawLines()
    {
        // After the delete, any later read of this key falls back to the default the reader
        // passes; WaithDraw also zeroes DrawPare before the saves.
        PlayerPrefs.DeleteKey("brojacZaReklameDrawLines");
        Zvuk();
        StartCoroutine(WaithDraw(0.3f));
    }

    private int laze1;
    private int laze2;
    public void Brick()
    {
        PlayerPrefs.DeleteKey("brojacZaReklameBrick");
        // The interstitial is requested before Zvuk and the coroutine, so the ad call, the saves
        // and the start of the 0.3 s wait all happen in the same frame; OpenStrela uses the same
        // placement string.
        adsUnity.ShowInterstitial("MiniLoad4Lok");
        Zvuk();
        StartCoroutine(WaithBrick(0.3f));
    }
    public void OpenBirds()
    {
        PlayerPrefs.DeleteKey("ScoreNovi");
        Zvuk();
        StartCoroutine(WaithBirds(0.3f));
    }
    public void OpenCircle()
    {
        PlayerPrefs.DeleteKey("CircleCoins");
        Zvuk();
        StartCoroutine(Waith1(0.3f));
    }
    public void OpenJump()
    {
        Zvuk();
        StartCoroutine(Waith2(0.3f));
    }
    public void CatFly()
    {
        Zvuk();
        StartCoroutine(Waith3(0.3f));
    }
    public void OpenSatici()
    {
        PlayerPrefs.DeleteKey("ukupnoCoinsClocks");
        Zvuk();
        StartCoroutine(Waith4(0.3f));
    }
    public void OpenKrofnica()
    {
        PlayerPrefs.DeleteKey("brojacZaReklameDonut");
        Zvuk();
        StartCoroutine(WaithKrofna(0.3f));
    }
    public void OpenStrela()
    {
        adsUnity.ShowInterstitial("MiniLoad4Lok");
        Zvuk();
        StartCoroutine(Waith5(0.3f));
    }
    public void OpenKola()
    {
        PlayerPrefs.DeleteKey("dodajNovac");
        Zvuk();
        StartCoroutine(Waith6(0.3f));
    }
    public void OpenX_Ox()
    {
        PlayerPrefs.DeleteKey("brojacZaReklameXOX");
        // Clears its counter, then requests the interstitial under MiniLoad6Lok rather than the
        // MiniLoad4Lok used by Brick and OpenStrela.
        adsUnity.ShowInterstitial("MiniLoad6Lok");
        Zvuk();
        StartCoroutine(Waith7(0.3f));
    }
    public void Bubbles()
    {
        PlayerPrefs.DeleteKey("PareBubbles");
        Zvuk();
        StartCoroutine(Waith8(0.3f));
    }
    /// <summary>
    /// Circle game launcher, and the pattern every other coroutine here follows; everything up to
    /// the yield runs synchronously in the frame of the call.
    /// </summary>
    IEnumerator Waith1(float time)
    {
        // firstLaunch is only set when missing, so an existing value is never overwritten;
        // MiniGames ignores taps on the mini-games entry until this key exists.
        if (!PlayerPrefs.HasKey("firstLaunch"))
        {
            PlayerPrefs.SetInt("firstLaunch", 1);
        }
        // PlayerPrefs.Save runs after both manager saves, so anything they put into PlayerPrefs,
        // along with firstLaunch, is written to disk before the scene changes.
        Managers.Player.AutoSavePlayerPrefs();
        Managers.Room.SaveLastRoom();
        PlayerPrefs.Save();
        // WaitForSeconds uses scaled time, so if Time.timeScale were 0 the coroutine would stay
        // here and the scene would never load.
        yield return new WaitForSeconds(0.3f);
        // Scene 2 by build index, the same scene minigameList.OpenCircleGame opens; reordering the
        // build settings changes what this loads.
        Application.LoadLevel(2);
        // Skipped in the editor, where there is no Android activity; the using blocks dispose both
        // JNI references right after the single call.
        if (!Application.isEditor)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("callFlurry_single", "CircleGame");
            }
        }
    }

    IEnumerator Waith2(float time)
    {
        if (!PlayerPrefs.HasKey("firstLaunch"))
        {
            PlayerPrefs.SetInt("firstLaunch", 1);
        }
        // Jump-specific reset, done inside the coroutine instead of in OpenJump, so it is included
        // in the save below.
        PlayerPrefs.DeleteKey("CircleCoinsTap");
        Managers.Player.AutoSavePlayerPrefs();
        Managers.Room.SaveLastRoom();
        PlayerPrefs.Save();
        // The static flag is copied into PlayerPrefs as an int: true is stored as 1 and false
        // would be 0.
        UIController.prviUlaz = true;
        PlayerPrefs.SetInt("prviUlaz", UIController.prviUlaz ? 1 : 0);
        yield return new WaitForSeconds(0.3f);
        Application.LoadLevel(3);

        if (!Application.isEditor)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("callFlurry_single", "JumpGame");
            }
        }
    }

    IEnumerator Waith3(float time)
    {
        if (!PlayerPrefs.HasKey("firstLaunch"))
        {
            PlayerPrefs.SetInt("firstLaunch", 1);
        }

        // Prints the three need values to the console before they are saved.
        print(Managers.Player.play.value);
        print(Managers.Player.sleep.value);
        print(Managers.Player.eat.value);
        Managers.Player.AutoSavePlayerPrefs();
        Managers.Room.SaveLastRoom();
        PlayerPrefs.Save();
        // This launcher and the ones for scenes 5, 6, 8 and 10 wait 0.25 s; the rest wait 0.3 s.
        yield return new WaitForSeconds(0.25f);
        Application.LoadLevel(4);
        if (!Application.isEditor)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("callFlurry_single", "CatFlyGame");
            }
        }
    }



    IEnumerator Waith4(float time)
    {
        if (!PlayerPrefs.HasKey("firstLaunch"))
        {
            PlayerPrefs.SetInt("firstLaunch", 1);
        }
        Managers.Player.AutoSavePlayerPrefs();
        Managers.Room.SaveLastRoom();
        PlayerPrefs.Save();
        yield return new WaitForSeconds(0.25f);
        Application.LoadLevel(5);
        if (!Application.isEditor)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("callFlurry_single", "SaticiGame");
            }
        }
    }


    IEnumerator Waith5(float time)
    {
        if (!PlayerPrefs.HasKey("firstLaunch"))
        {
            PlayerPrefs.SetInt("firstLaunch", 1);
        }
        Managers.Player.AutoSavePlayerPrefs();
        Managers.Room.SaveLastRoom();
        PlayerPrefs.Save();
        yield return new WaitForSeconds(0.25f);
        Application.LoadLevel(6);
        if (!Application.isEditor)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("callFlurry_single", "ArcherGame");
            }
        }
    }


    IEnumerator Waith6(float time)
    {
        if (!PlayerPrefs.HasKey("firstLaunch"))
        {
            PlayerPrefs.SetInt("firstLaunch", 1);
        }
        Managers.Player.AutoSavePlayerPrefs();
        Managers.Room.SaveLastRoom();
        PlayerPrefs.Save();
        yield return new WaitForSeconds(0.25f);
        // Build index 8; across all these coroutines, indexes 7, 9, 12, 13 and 16 are never
        // loaded.
        Application.LoadLevel(8);
        if (!Application.isEditor)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("callFlurry_single", "CarsGame");
            }
        }
    }

    IEnumerator Waith7(float time)
    {
        if (!PlayerPrefs.HasKey("firstLaunch"))
        {
            PlayerPrefs.SetInt("firstLaunch", 1);
        }
        Managers.Player.AutoSavePlayerPrefs();
        Managers.Room.SaveLastRoom();
        PlayerPrefs.Save();
        yield return new WaitForSeconds(0.25f);
        Application.LoadLevel(10);

        if (!Application.isEditor)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("callFlurry_single", "X_OX_Game");
            }
        }
    }

    IEnumerator Waith8(float time)
    {
        if (!PlayerPrefs.HasKey("firstLaunch"))
        {
            PlayerPrefs.SetInt("firstLaunch", 1);
        }
        Managers.Player.AutoSavePlayerPrefs();
        Managers.Room.SaveLastRoom();
        PlayerPrefs.Save();
        yield return new WaitForSeconds(0.3f);
        Application.LoadLevel(11);

        if (!Application.isEditor)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("callFlurry_single", "BubblesGame");
            }
        }
    }

    IEnumerator Waith2048(float time)
    {
        if (!PlayerPrefs.HasKey("firstLaunch"))
        {
            PlayerPrefs.SetInt("firstLaunch", 1);
        }
        Managers.Player.AutoSavePlayerPrefs();
        Managers.Room.SaveLastRoom();
        PlayerPrefs.Save();
        yield return new WaitForSeconds(0.3f);
        Application.LoadLevel(14);

        if (!Application.isEditor)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("callFlurry_single", "2048_Game");
            }
        }
    }
    IEnumerator WaithDraw(float time)
    {
        // DrawPare is zeroed before the saves, so the reset is written to disk with them.
        PlayerPrefs.SetInt("DrawPare", 0);
        if (!PlayerPrefs.HasKey("firstLaunch"))
        {
            PlayerPrefs.SetInt("firstLaunch", 1);
        }
        Managers.Player.AutoSavePlayerPrefs();
        Managers.Room.SaveLastRoom();
        PlayerPrefs.Save();
        yield return new WaitForSeconds(0.3f);
        Application.LoadLevel(18);

        if (!Application.isEditor)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("callFlurry_single", "DrawLinesGame");
            }
        }
    }


    IEnumerator WaithBrick(float time)
    {
        if (!PlayerPrefs.HasKey("firstLaunch"))
        {
            PlayerPrefs.SetInt("firstLaunch", 1);
        }
        // Stored as a float, so reading this key with GetInt would not return this value.
        PlayerPrefs.SetFloat("pareBreak",0f);
        Managers.Player.AutoSavePlayerPrefs();
        Managers.Room.SaveLastRoom();
        PlayerPrefs.Save();
        yield return new WaitForSeconds(0.3f);
        Application.LoadLevel(17);

        if (!Application.isEditor)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("callFlurry_single", "BrickGame");
            }
        }
    }
    IEnumerator WaithBirds(float time)
    {
        if (!PlayerPrefs.HasKey("firstLaunch"))
        {
            PlayerPrefs.SetInt("firstLaunch", 1);
        }
        Managers.Player.AutoSavePlayerPrefs();
        Managers.Room.SaveLastRoom();
        PlayerPrefs.Save();
        yield return new WaitForSeconds(0.3f);
        Application.LoadLevel(15);

        if (!Application.isEditor)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("callFlurry_single", "BirdsGame");
            }
        }
    }
    IEnumerator WaithKrofna(float time)
    {
        if (!PlayerPrefs.HasKey("firstLaunch"))
        {
            PlayerPrefs.SetInt("firstLaunch", 1);
        }
        // Donut-specific reset of LopticaSkace to 0, written before the saves so it is flushed
        // with them.
        PlayerPrefs.SetInt("LopticaSkace", 0);
        Managers.Player.AutoSavePlayerPrefs();
        Managers.Room.SaveLastRoom();
        PlayerPrefs.Save();
        yield return new WaitForSeconds(0.3f);
        Application.LoadLevel(19);

        if (!Application.isEditor)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("callFlurry_single", "DonutGame");
            }
        }
    }
}
