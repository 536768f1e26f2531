using UnityEngine;

/// <summary>
/// Moves obstacles left toward "PreprekaGranica" at a fixed speed.
/// </summary>
public class MovePrepreka : MonoBehaviour {

     public Transform target;
    public float speed;
   

	// Use this for initialization
	void Start () 
    {
        target = GameObject.Find("PreprekaGranica").transform;
	}
	
	// Update is called once per frame
	void Update () 
    {
        float step = speed * Time.deltaTime;
        transform.position = Vector3.MoveTowards(transform.position,
            new Vector2(target.position.x, transform.position.y), step);
	}

    
}
