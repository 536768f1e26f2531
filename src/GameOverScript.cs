/*
 * A game-over screen button: pressing swaps to the pressed sprite and plays its sound, releasing
 * restores the normal sprite, and a completed click calls adsUnity.ShowInterstitial and loads
 * Level. Escape instead loads "Scene" directly, and both paths reset the same shared static state
 * first.
 */
using UnityEngine;

public class GameOverScript : MonoBehaviour
{
	private SpriteRenderer render;

	public Sprite normal;

	public Sprite pressed;

	public string Level;

	private void Start()
	{
		render = GetComponent<SpriteRenderer>();
	}

	private void OnMouseDown()
	{
		render.sprite = pressed;
		GetComponent<AudioSource>().Play();
	}

	private void OnMouseUp()
	{
		render.sprite = normal;
	}

	private void OnMouseUpAsButton()
	{
		adsUnity.ShowInterstitial("AdvBirds");
		UnityEngine.Application.LoadLevel(Level);
		// Static fields outlive scene loads, so they are cleared here; left at 1, brBombonica
		// would stop leftScript from spawning any pickup in the next round.
		rightScript.brBombonica = 0;
		BirdMove.pravacPticeDesno = true;

        GameObject bird = GameObject.FindGameObjectWithTag("Player");
        if (bird){
            bird.GetComponent<Rigidbody2D>().gravityScale = 0;
        }
	}

	private void Update()
	{
		if (Input.GetKey("escape"))
		{
			rightScript.brBombonica = 0;
			BirdMove.pravacPticeDesno = true;
			GameObject bird = GameObject.FindGameObjectWithTag("Player");
			if (bird){
				bird.GetComponent<Rigidbody2D>().gravityScale = 0;
			}
			Application.LoadLevel("Scene");
		}
		
	}
}
