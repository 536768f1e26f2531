/*
 * Fades the child HPLabel's text to transparent, then destroys its own object.
 */
using UnityEngine;

public class HPParticleScript : MonoBehaviour
{
	private GameObject HPLabel;


	public float Alpha = 1f;

	public float FadeSpeed = 1f;

	private void Start()
	{
		HPLabel = base.gameObject.transform.Find("HPLabel").gameObject;
	}

	private void FixedUpdate()
	{
		// Lerp toward 0 keeps a (1 - FadeSpeed * step) share each step: at FadeSpeed 1 and 0.02 s
		// steps Alpha drops about 2% a step and passes 0.005 after roughly 260 steps.
		Alpha = Mathf.Lerp(Alpha, 0f, FadeSpeed * Time.deltaTime);
		Color col = HPLabel.GetComponent<TextMesh>().color;
		HPLabel.GetComponent<TextMesh>().color = new Color(col.r, col.g, col.b, Alpha);
		if (Alpha < 0.005f)
		{
			Destroy(base.gameObject);
		}

	}
}
