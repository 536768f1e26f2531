using UnityEngine;

/// <summary>
/// Slides horizontally toward a named boundary while keeping its own height.
/// </summary>
public class Gorivo : MonoBehaviour {
    
    public Transform target;
    public float speed;
   

	// Use this for initialization
	void Start () 
    {
        target = GameObject.Find("GranicaKrajnja (2)").transform;
	}
	
	// Update is called once per frame
	void Update () 
    {
        float step = speed * Time.deltaTime;
        transform.position = Vector3.MoveTowards(transform.position,
            new Vector2(target.position.x, transform.position.y), step);
	}

    
}
