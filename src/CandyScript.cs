/*
 * Candy pickup: when the Player enters its trigger, it shows its particle, adds a point through
 * CandyScore, plays a pitch-varied sound, resets rightScript.brBombonica to 0 and destroys itself
 * half a second later.
 */
using UnityEngine;

public class CandyScript : MonoBehaviour 
{
	static Quaternion rotationUniform;
	Animator animator;
    public GameObject particle;
    bool candy;
	
	void Start () 
	{
		animator = transform.GetComponentInChildren<Animator>();
        if (animator == null)
        {
            Debug.LogError("Didn't find animator!");
        }
        else
        {
            animator.Play("CandyR");
        }
	}

    void OnEnable()
    {
        animator = transform.GetComponentInChildren<Animator>();
        animator.Play("CandyR");
    }
    void OnTriggerEnter2D(Collider2D collider)
    {
        if (collider.tag == "Player" && !candy)
        {
            particle.SetActive(true);
            animator.Play("CandyR");
            // This flag stops a second trigger during that half second from scoring again.
            candy = true;
            CandyScore.AddPoint();

            GetComponent<AudioSource>().pitch = Random.Range(0.9f, 1.1f);
            GetComponent<AudioSource>().Play();

            Destroy(gameObject, 0.5f);
            rightScript.brBombonica = 0;
        }
    }
}
