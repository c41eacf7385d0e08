/*
 * Loads a scene by name through Application.LoadLevel.
 */
using UnityEngine;

public static class LoadingUI {
	
	public static void LoadLevel(string name){
		Application.LoadLevel(name);
	}
}
