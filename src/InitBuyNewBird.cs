/*
 * Builds the bird shop list. On start it stretches the Background-tagged sprite to fill the main
 * camera's view, marks bird 0 unlocked, then creates six rows under birdParent. Each row comes
 * from TransO if its Unlocked<i> preference is above zero and from Cube otherwise, and is kept in
 * the static birds array by index. Update goes back to the main menu on Escape and rebuilds the
 * rows when osvezi is set.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

public class InitBuyNewBird : MonoBehaviour
{
	/// <summary>
	/// Holds the six current rows by bird index; each rebuild overwrites every entry.
	/// </summary>
	public static GameObject[] birds = null;


	public GameObject Cube;

	private GameObject row;

	public GameObject TransO;

	private Vector3 pos;

	public GameObject birdParent;

	public Sprite birdGfx0;

	public Sprite birdGfx1;

	public Sprite birdGfx2;

	public Sprite birdGfx3;

	public Sprite birdGfx4;

	public Sprite birdGfx5;

	public static bool osvezi=false;

	private void Start()
	{
        GameObject background = GameObject.FindGameObjectWithTag("Background");
        SpriteRenderer sr = background.GetComponent<SpriteRenderer>();

        // An orthographic camera shows twice its size in height, and width follows the screen
        // aspect: size 5 on 1920x1080 gives 10 by about 17.8 units, so a 20-unit-wide sprite
        // scales by 0.89 across.
        float worldScreenHeight = Camera.main.orthographicSize * 2;
        float worldScreenWidth = worldScreenHeight / Screen.height * Screen.width;

        background.transform.localScale = new Vector3(worldScreenWidth / sr.sprite.bounds.size.x,
                                         worldScreenHeight / sr.sprite.bounds.size.y, 1);

		birds = new GameObject[6];
        // Bird 0 is always stored as unlocked, so its row is always built from TransO.
        UnityEngine.PlayerPrefs.SetInt("Unlocked0", 1);

		iscrtajListu();
	}
	private void iscrtajListu(){
		// Only the x of this point is used, to centre the rows horizontally.
		Vector2 bottomCentre = Camera.main.ScreenToWorldPoint(new Vector2(Screen.width * 0.5f, 0.2f));
		for (int i = 0; i < 6; i++)
		{
			int unlocked=UnityEngine.PlayerPrefs.GetInt("Unlocked"+string.Empty+i,0);
			Debug.Log("Unlocked"+string.Empty+i+"="+unlocked);
			if (unlocked>0) {
				row = Instantiate(TransO, new Vector3(0, 2f - i * Cube.GetComponent<Renderer>().bounds.size.y, 0), Quaternion.identity);
			}
            else {
				row = Instantiate(Cube, new Vector3(1, 2f - i * Cube.GetComponent<Renderer>().bounds.size.y, 0), Quaternion.identity);
			}
			int price=0;
				switch (i+string.Empty)
				{
					case "0":
						price = 0;
						break;
					case "1":
						price = 5;
						break;
					case "2":
						price = 30;
						break;
					case "3":
						price = 100;
						break;
					case "4":
						price = 120;
						break;
					case "5":
						price = 150;
						break;
				}
				
				// The row prefab decides what is shown: a Value child gets the price, otherwise a
				// BirdSprite child gets that bird's sprite.
				Transform tText= row.transform.Find("Value");
				if (tText) {
					tText.GetComponent<TextMesh>().text = string.Empty+price;		
				}
				else {
					Transform tImage= row.transform.Find("BirdSprite");
					
					if (tImage) {
					
						switch (i+string.Empty)
						{
							case "0":
								tImage.GetComponent<SpriteRenderer>().sprite = birdGfx0;
								break;
							case "1":
								tImage.GetComponent<SpriteRenderer>().sprite = birdGfx1;
								break;
							case "2":
								tImage.GetComponent<SpriteRenderer>().sprite = birdGfx2;
								break;
							case "3":
								tImage.GetComponent<SpriteRenderer>().sprite = birdGfx3;
								break;
							case "4":
								tImage.GetComponent<SpriteRenderer>().sprite = birdGfx4;
								break;
							case "5":
								tImage.GetComponent<SpriteRenderer>().sprite = birdGfx5;
								break;
						}
					}	
				}
				row.name = string.Empty + i;
				birds[i] = row;
				birds[i].transform.parent = birdParent.transform;
				// This overrides the position given at creation: with a Cube height of 1, rows sit
				// at y 3, 1.82, 0.64 and on down, at z -1.5.
				birds[i].transform.position = new Vector3(bottomCentre.x, 3 -i * Cube.GetComponent<Renderer>().bounds.size.y * 1.18f, -1.5f);
			}
	}
	
	private void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape)){
			Application.LoadLevel("MainMenu");
		}
		// Set by SelectGFX to rebuild the list after an unlock, once it has destroyed the six rows
		// already built.
		if (osvezi) {
			// Cleared before rebuilding, so one request builds the list only once.
			osvezi=false;
			iscrtajListu();
		}
		
	}
}
