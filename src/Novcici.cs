using UnityEngine;

public class Novcici : MonoBehaviour {
	public Animator _anim;
	// Use this for initialization
	void Start () {
		
	}
	
	/// <summary>
	/// The Animator controller needs an int parameter named "Moze".
	/// </summary>
	public void AnimatorNaNulu()
    {
		_anim.SetInteger("Moze", 0);
    }
	
}
