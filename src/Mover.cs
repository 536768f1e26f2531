/*
 * Each physics step moves the object along MovingDirection at speed units per second, turning down
 * above world y 3 and up below 0.5.
 */
using UnityEngine;




public class Mover : MonoBehaviour {

    public float speed;

    Vector3 MovingDirection = Vector3.up;



    void FixedUpdate() {



        this.gameObject.transform.Translate(MovingDirection * Time.smoothDeltaTime * speed);

        if (this.gameObject.transform.position.y > 3) {

            MovingDirection = Vector3.down;

        } else if (this.gameObject.transform.position.y < .5f) {

            MovingDirection = Vector3.up;

        }

    }

}
