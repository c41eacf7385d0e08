/*
 * Each frame, sizes the orthographic camera from the screen aspect ratio and sets its y to that
 * size minus 0.6, so the view's lower edge stays at -0.6.
 */
using UnityEngine;

public class BoxCamera : MonoBehaviour {
	
	private Camera myCamera;
	
	private Transform myTransform;
	
	void Start(){
		myCamera = GetComponent<Camera>();
		myTransform = transform;
	}
	
	void Update () {
		// Width is always 8 units: for a 720x1280 screen, 4*1280/720 ≈ 7.11 half-height.
		myCamera.orthographicSize = 4f * Screen.height / Screen.width;
		myTransform.position = new Vector3(myTransform.position.x,myCamera.orthographicSize-0.6f,myTransform.position.z);
	}

}
