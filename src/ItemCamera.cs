/*
 * Publishes its object's Camera through a static field when it wakes.
 */
using UnityEngine;

public class ItemCamera : MonoBehaviour {
	
	public static Camera camera;
	
	void Awake(){
		camera = GetComponent<Camera>();
	}
}
