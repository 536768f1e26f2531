/*
 * Switches the light between awake and asleep. Turning it off disables the light, marks the player
 * asleep, shows BlackScreen and hides the arrange icon; turning it on reverses this. Toggle
 * decides by the light's current state and keeps Prekidac in step, while Toggle1 follows
 * Prekidac.isOn. Prekidac.isOn being true means the light is off.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Guarantees that the GetComponent&lt;Light&gt; call in Awake finds a Light.
/// </summary>
[RequireComponent(typeof(Light))]
public class LightToggle : MonoBehaviour
{
    public Light[] moreLights;

    Light lightToToggle;
    Animator _anim;
    AudioSource _toogleSound;

    public GameObject BlackScreen;

    public Toggle Prekidac;
    public static float ambientIntensityON = 0.73f;
    public static float ambientIntensityOFF = 0.3f;
    public static bool daljekliknuto;

    public void Awake()
    {
        lightToToggle = GetComponent<Light>();
        _toogleSound = GetComponent<AudioSource>();
    }

    public void Start()
    {
        // Without the "firstLaunch" key, the switch reads off and the light keeps its scene state.
        // Otherwise the light follows Managers.Player.isAwake and the switch shows the inverse.
        if (!PlayerPrefs.HasKey("firstLaunch") )
        {
            Prekidac.isOn = false;
        }
        else
        {
            lightToToggle.enabled = Managers.Player.isAwake;
            Prekidac.isOn = !lightToToggle.enabled;
        }
        _anim = Managers.Player.anim;
     
    }

    public void Toggle()
    {
        // daljekliknuto is static, so other code can see this flag once either toggle method has
        // run.
        daljekliknuto = true;
        adsUnity.ShowInterstitial("LampaSpavacaSobaLok");
        if (lightToToggle.enabled)
        {
            Managers.Room.AnimacijaSpavacaSpava();

            _toogleSound.Play();
            lightToToggle.enabled = false;
            Managers.Player.isAwake = false;
            Managers.Player.sleep.IncSleepValue();
            BlackScreen.SetActive(true);
            Managers.Room.ArrangeIcon.SetActive(false);
            Prekidac.isOn = true;
            // PlayerPrefs.Save writes pending preference changes to disk after each switch.
            PlayerPrefs.Save();
        }
        else
        {
            Managers.Room.AnimacijaSpavacaBudanDugme();
            _toogleSound.Play();
            Managers.Room.DestroyZEf();
            Managers.Room.Cancel();
            lightToToggle.enabled = true;
            Managers.Player.isAwake = true;
            Managers.Player.sleep.DecSleepValue();
            Managers.Room.ArrangeIcon.SetActive(true);
            BlackScreen.SetActive(false);
            Prekidac.isOn = false;
            PlayerPrefs.Save();
        }
    }

    public void Toggle1()
    {
        daljekliknuto = true;
        _toogleSound.Play();

        adsUnity.ShowInterstitial("PrekidacZaLampuLok");
        // Unlike Toggle, this decides by Prekidac.isOn and never writes Prekidac.
        if (Prekidac.isOn)
        {
            lightToToggle.enabled = false;
            Managers.Player.isAwake = false;
            Managers.Player.sleep.IncSleepValue();
            Managers.Room.AnimacijaSpavacaSpava();
            BlackScreen.SetActive(true);
            Managers.Room.ArrangeIcon.SetActive(false);
            PlayerPrefs.Save();

        }
        else
        {
            Managers.Room.AnimacijaSpavacaBudanDugme();
            Managers.Room.DestroyZEf();
            Managers.Room.Cancel();
            lightToToggle.enabled = true;
            Managers.Player.isAwake = true;
            Managers.Player.sleep.DecSleepValue();
            Managers.Room.ArrangeIcon.SetActive(true);
            BlackScreen.SetActive(false);
            PlayerPrefs.Save();
        }
    }

    public void OnMouseDown()
    {
        // Clicks are ignored while Managers.Room.OpenPause or
        // Managers.Arrangement.isActiveArrangment is true. After toggling, sleep.IncDecSleepValue
        // also runs.
        if (!Managers.Room.OpenPause && !Managers.Arrangement.isActiveArrangment) 
        {
            Toggle();
            Managers.Player.sleep.IncDecSleepValue();
        }
    }
}
