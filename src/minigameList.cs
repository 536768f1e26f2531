/*
 * Loads scenes by build index: 2 for the circle game, 3 for tap and jump, and 0 to close the list.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class minigameList : MonoBehaviour {
    


    private void Start()
    {

    }
    public void OpenCircleGame()
    {
        // Loads at once, without the saving and delay that GameMiniMAnager performs before the
        // same scene.
        SceneManager.LoadScene(2);

    }

    public void OpenTapAndJump()
    {
        SceneManager.LoadScene(3);

    }
    public void CloseGameList()
    {
        SceneManager.LoadScene(0);
    }
}
