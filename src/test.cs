using UnityEngine;

/// <summary>
/// Both methods load scenes by build index, so reordering the build list changes their targets.
/// </summary>
public class test : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    /// <summary>
    /// Replaces the current scene with build index 6.
    /// </summary>
    public void OpenTest()
    {
        Application.LoadLevel(6);
    }

    public void LoadTest()
    {
        Application.LoadLevel(9);
    }
}
