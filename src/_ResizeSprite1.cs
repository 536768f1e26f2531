/*
 * At startup, stretches the sprite by 1.2 on x when the main camera aspect is above 0.72. Any
 * other aspect leaves the scale unchanged.
 */
using UnityEngine;

public class _ResizeSprite1 : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
		Resize();
		
	}
	
	
	void Resize()
	{
		
		if(Camera.main.aspect<0.58f) {
		}
		
		else if(Camera.main.aspect<0.64f && Camera.main.aspect>0.58f) {
			
			transform.localScale = new Vector2(transform.localScale.x,transform.localScale.y);}
		
		else if(Camera.main.aspect>0.72f && Camera.main.aspect>0.64f){
			
			// For example, at aspect 0.75 an x scale of 2 becomes 2.4.
			transform.localScale = new Vector2(transform.localScale.x*1.2f,transform.localScale.y);
		}
		
		else {
			
		}
		
	}
	
}
