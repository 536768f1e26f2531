using UnityEngine;

public class DialogScriptNoGui : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
    }

    public void Open()
    {
    }

    void OnMouseUpAsButton()
    {
    }
}
