/*
 * Tracks the current score and the best score in static fields, shows the score on this object's
 * TextMesh each frame, loads the best score from PlayerPrefs in Start and writes it back in
 * OnDestroy.
 */
using UnityEngine;

public class Score : MonoBehaviour
{

    private static int highScore;
    public static int score = 0;
    GUISkin skin;
    private static Score instance;
    private BirdMove bird;
    // Use this for initialization
    void Start()
    {
        skin = Resources.Load("ScoreSkin") as GUISkin;
        instance = this;
        GameObject birdGameObject = GameObject.FindGameObjectWithTag("Player");

        if (birdGameObject == null)
            Debug.LogError("Couldn't find an object with tag 'Player' . ");
        bird = birdGameObject.GetComponent<BirdMove>();
        score = 0;

        highScore = PlayerPrefs.GetInt("highScore", 0);

    }

    public static void AddPoint()
    {
        score++;
        // The best score rises together with the score, so OnDestroy can save it without
        // comparing.
        if (score > highScore)
            highScore = score;
    }

    void OnDestroy()
    {
        instance = null;
        PlayerPrefs.SetInt("highScore", highScore);
    }

    // Update is called once per frame
    void Update()
    {
        GetComponent<TextMesh>().text = score + "";

    }

}
