/*
 * Asks the application to quit through Application.Quit.
 */
using UnityEngine;

public static class ZyManager {
	
	public static void CallAppExit(){
		Application.Quit();
	}
}
