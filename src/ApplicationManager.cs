/*
 * Offers a Quit method that asks Unity to close the running application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ApplicationManager : MonoBehaviour {

	public ApplicationManager(){
	}

	public void Quit(){
		Application.Quit();
		
	}
}
