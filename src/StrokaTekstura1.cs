using UnityEngine;

public class StrokaTekstura1 : MonoBehaviour
{
    public Material Stroka;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Between 10 and 80 the material alpha keeps its last value, so the two thresholds give
        // hysteresis.
        if (Managers.Player.wc.value < 10)
        {
            // Copies the RGB of this renderer's material instance into the shared Stroka material.
            Color tmp = GetComponent<Renderer>().material.color;
            tmp.a = 1f;
            Stroka.color = tmp;


        }
        if (Managers.Player.wc.value > 80)
        {
            Color tmp = GetComponent<Renderer>().material.color;
            tmp.a = 0f;
            Stroka.color = tmp;
        }
    }
}
