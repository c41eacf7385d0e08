/*
 * Moves each frame by direction × moveSpeed × Time.deltaTime, so a unit direction at the default
 * 20 covers 0.4 per 0.02 s frame; SetFireBubble places it and sets the direction.
 */
using UnityEngine;

public class Item : MonoBehaviour {
	
	public ItemDate date;
	
	public float moveSpeed = 20f;
	
	public Vector3 direction;
	
	public void SetFireBubble(Vector3 position,Vector3 direction){
		transform.position = position;
		this.direction = direction;
	}
	
	void Update(){
		transform.position += direction*moveSpeed*Time.deltaTime;
	}
}
