/*
 * Raises a static flag, shared by all instances, when this trigger meets an object tagged
 * "sope-sphere" and lowers it when one leaves; fade shrinks objects while it is set.
 */
using UnityEngine;

public class ParticleCollider : MonoBehaviour
{
    public static bool _ParticleCollider;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void OnTriggerEnter(Collider other)
    {
        if(other.tag == "sope-sphere")
        {
            _ParticleCollider = true;
        }
    }
    private void OnTriggerExit(Collider other)
    {
        if (other.tag == "sope-sphere")
        {
            _ParticleCollider = false;
        }
    }
}
