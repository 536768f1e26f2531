/*
 * Each time this component is enabled, it hides the banner ad and disables the room's four touch
 * colliders and main buttons.
 */
using UnityEngine;

public class GasiiOnTruee : MonoBehaviour {

    public void OnEnable()
    {
        adsUnity.HideBanner();

        Managers.Room.headCollider.SetActive(false);
        Managers.Room.eatCollider.SetActive(false);
        Managers.Room.playCollider.SetActive(false);
        Managers.Room.footCollider.SetActive(false);
        Managers.Room.ButonsMain.SetActive(false);
    }
}
