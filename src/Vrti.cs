using UnityEngine;

/// <summary>
/// Holds only two Inspector references and adds no behaviour.
/// </summary>
public class Vrti : MonoBehaviour
{
    public GameObject Vrteska;
    public GameObject Vrteska1;
    // Start is called before the first frame update
    void Start()
    {
        
    }
}
