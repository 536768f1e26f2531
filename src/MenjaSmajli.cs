/*
 * Each frame picks the smiley from play.value: above 50 is smiling, above 25 up to 50 is flat, and
 * 25 or below is sad; for example, 40 shows the flat sprite.
 */
using UnityEngine;
using UnityEngine.UI;
public class MenjaSmajli : MonoBehaviour {
	
	public Sprite SmajliOsmeh;
	public Sprite SmajliRavan;
	public Sprite SmajliTuzan;
	public Image Smajli;
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Managers.Player.play.value > 50)
		{
			Smajli.sprite = SmajliOsmeh;
		}

		if (Managers.Player.play.value <= 50 && Managers.Player.play.value > 25)
		{
			Smajli.sprite = SmajliRavan;
		}

		if (Managers.Player.play.value <= 25)
		{
			Smajli.sprite = SmajliTuzan;
		}
		
	}
}
