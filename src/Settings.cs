/*
 * Button handlers for the settings screen and for external links. OpenSet plays NexTRoom and
 * switches to the settings room. QuitSettings shows the banner, returns to the living room and
 * clears MikControl.settingsOpen. Every other handler calls Application.OpenURL with a fixed
 * address, either a web page or a market store listing, and changes no game state; MoreGames also
 * plays Boing first.
 */
using UnityEngine;

public class Settings : MonoBehaviour {

    public void OpenSet()
    {
        Managers.Room.GlobalAudioSource.clip = Managers.Room.NexTRoom;
        Managers.Room.GlobalAudioSource.Play();
        Managers.Room.gotoSettings();
    }

    public void QuitSettings()
    {
        // No clip is assigned here, so this replays whatever the global source last held, such as
        // NexTRoom after OpenSet.
        Managers.Room.GlobalAudioSource.Play();
        adsUnity.ShowBanner();
        Managers.Room.goToLivingRoom();
        // Clearing this ends the per-frame block in MikControl.Stop that ends the microphone and
        // forces the Idle animation.
        MikControl.settingsOpen = false;
    }

    public void OpenElla()
    {
        // A web address, opened by the platform's default handler.
        Application.OpenURL("http://games.example");
    }

    public void OpenEducation()
    {
        Application.OpenURL("market://details?id=com.example.education");
    }

    public void MoreGames()
    {
        Managers.Room.GlobalAudioSource.clip = Managers.Room.Boing;
        Managers.Room.GlobalAudioSource.Play();
        // Plays the click sound before opening the developer's store page.
        Application.OpenURL("https://play.google.com/store/apps/dev?id=DEVELOPER_ID");
    }

    public void DinoRoss()
    {
        Application.OpenURL("market://details?id=com.example.talking.one");
    }

    public void JimmyOpen()
    {
        Application.OpenURL("market://details?id=com.example.talking.one");
    }

    public void Lily1()
    {
        Application.OpenURL("market://details?id=com.example.talking.two");
    }

    public void OpenPanda()
    {
        Application.OpenURL("market://details?id=com.example.talking.three");
    }

    public void EllaLink()
    {
        Application.OpenURL("market://details?id=com.example.bestfriend");
    }

    public void LilyPro()
    {
        Application.OpenURL("market://details?id=com.example.talking.four.pro");
    }

    public void Lily2()
    {
        Application.OpenURL("market://details?id=com.example.talking.four");
    }

    public void Izzy()
    {
        Application.OpenURL("market://details?id=com.example.talking.four");
    }

    public void Inna()
    {
        Application.OpenURL("market://details?id=com.example.talking.five");
    }

    public void IzzyOpen()
    {
        Application.OpenURL("market://details?id=com.example.talking.six");
    }

    public void BobOpen()
    {
        Application.OpenURL("market://details?id=com.example.talking.seven");
    }

    public void GrummpyOpen()
    {
        Application.OpenURL("market://details?id=com.example.talking.eight");
    }

    public void JackOpen()
    {
        Application.OpenURL("market://details?id=com.example.talking.nine");
    }

    public void Kuce()
    {
        Application.OpenURL("market://details?id=com.example.talking.ten");
    }

    public void Privacy()
    {
        // Opens the privacy policy web page.
        Application.OpenURL("https://privacy.example/policy");
    }

    //promocije za ostale

    public void BobOpenSettings()
    {
        // Opens the same address as BobOpen; GrummpyOpenSettings and KuceSettings likewise repeat
        // the addresses of GrummpyOpen and Kuce.
        Application.OpenURL("market://details?id=com.example.talking.seven");
    }

    public void GrummpyOpenSettings()
    {
        Application.OpenURL("market://details?id=com.example.talking.eight");
    }

    public void KuceSettings()
    {
        Application.OpenURL("market://details?id=com.example.talking.ten");
    }

    public void BellaSettings()
    {
        Application.OpenURL("market://details?id=com.example.talking.eleven");
    }
}
