/*
 * On a click while ShopPanel is hidden, plays Anim_1, runs the "klik" and "snesko" animation
 * states and emits particles for 3 seconds.
 */
using UnityEngine;
using System.Collections;

public class lobanja : MonoBehaviour
{
    
    public AudioClip Anim_1;
    public AudioSource _audioSrc;
    public Animator lobanjaa;
    public ParticleSystem am;
    public Animator karakter1;

    public void OnMouseDown()
    {
        if (!Managers.Room.ShopPanel.activeInHierarchy)
        {
            _audioSrc.clip = Anim_1;
            _audioSrc.volume = 0.7f;
            _audioSrc.Play();
            lobanjaa.Play("klik");
            karakter1.Play("snesko");
            StartCoroutine("Waitpart");
        }
    }

    public IEnumerator Waitpart()
    {
        am.enableEmission = true;
        yield return new WaitForSeconds(3f);

        // Overlapping clicks start separate coroutines, so the first one to finish stops emission
        // even while a later one is still waiting.
        am.enableEmission = false;
    }
}
