/*
 * Diamond pickup: when the Player enters its trigger, it shows its particle, adds a diamond
 * through CandyScore.AddDiamond, plays a pitch-varied sound and destroys itself 0.4 s later.
 */
using UnityEngine;

public class DiamantScript : MonoBehaviour 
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

    /// <summary>
    /// Fetching the animator again here restarts the CandyR state each time the object is
    /// re-enabled, not only at Start.
    /// </summary>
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
            candy = true;
            CandyScore.AddDiamond();

            GetComponent<AudioSource>().pitch = Random.Range(0.9f, 1.1f);
            GetComponent<AudioSource>().Play();

            Destroy(gameObject, 0.4f);
            rightScript.brBombonica = 0;


        }
    }
}
