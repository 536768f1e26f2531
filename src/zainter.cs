using UnityEngine;

public class zainter : MonoBehaviour
{
    public AudioSource Zvuk;
    public AudioClip Pesma;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Restarts Pesma on every call, replacing any clip that is playing.
    /// </summary>
    public void ZaKlike()
    {
        Zvuk.clip = Pesma;
        Zvuk.Play();
    }
}
