/*
 * Keeps the scene's ambient light in step with the player's sleep state, using LightToggle's on
 * and off levels. Start sets the level before the first frame, and Update sets it again every
 * frame, so it changes as soon as isAwake changes.
 */
using UnityEngine;

public class LightsManager : MonoBehaviour
{

    public GameObject LightLivingRoom;
    public GameObject LightKitchen;
    public GameObject LightWC;
    public GameObject LightBedRoom;
    private void Awake()
    {
       
    }

        private void Start() {
            if(Managers.Player.isAwake)
            {
                RenderSettings.ambientIntensity = LightToggle.ambientIntensityON;
            }
            else
            {
                RenderSettings.ambientIntensity = LightToggle.ambientIntensityOFF;
                
            }
        }
    
    private void Update() {
        if(Managers.Player.isAwake)
        {
            RenderSettings.ambientIntensity = LightToggle.ambientIntensityON;
        }
        else
        {
            RenderSettings.ambientIntensity = LightToggle.ambientIntensityOFF;
            
        }
    }
}
