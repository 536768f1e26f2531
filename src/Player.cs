/*
 * Serializable Inspector groupings: one player's panel, text and button, and a matching panel and
 * text colour pair.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]


public class Player
{
    public Image panel;
    public Text text;
    public Button button;

}

[System.Serializable]

public class PlayerColor
{
    public Color panelColor;
    public Color textColor;
}
