/*
 * Declares OnGUI, a window callback and Open, all with empty bodies.
 */
using UnityEngine;

public class DialogScript : MonoBehaviour
{
    void OnGUI()
    {
    }

    void DialogWindow(int windowID)
    {
    }

    public void Open()
    {
    }
}
