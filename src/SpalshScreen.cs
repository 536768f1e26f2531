/*
 * Fades the logo in over one second, keeps the screen awake, and loads scene 1 after two seconds
 * or on mouse press.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SpalshScreen : MonoBehaviour {

    public GameObject logo;

    void Start()
    {
        // Invoke finds the method by its name string, so renaming loadMenuLevel breaks this.
        Invoke("loadMenuLevel", 2f);
        iTween.FadeTo(logo, 1, 1);
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }

    void loadMenuLevel()
    {
        SceneManager.LoadScene(1);
    }

    void Update()
    {
        if (Input.GetKey(KeyCode.Mouse0))
        {
            loadMenuLevel();
        }

        if (Input.GetKey(KeyCode.Escape))
        {
            Application.LoadLevel(9);
        }

        
    }
}
