/*
 * Handles main menu buttons. It loads the player selection scene behind a loading image, shows or
 * hides a yes/no quit panel with its quit button, quits, returns to scene 0, and opens URLs passed
 * in from buttons. ShowAd shows a Unity Ads advertisement only if one is ready. It runs before the
 * quit panel opens and before the menu scene reloads.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class MainMenuManagerScript : MonoBehaviour {
	
	public Image loadingImage;
	public GameObject YesNoPanel;
	public GameObject QuitButton;

	// Use this for initialization
	void Awake () {

	}	
	void Start(){

	}
	
	public void SelectPlayerScene()
	{	
		loadingImage.gameObject.SetActive(true);
			SceneManager.LoadScene ("PlayerSelection");
	}
	
	public void YesNoFunc()
	{
		ShowAd ();
		YesNoPanel.SetActive(true);
		QuitButton.SetActive (false);
	}

	public void No(){
		YesNoPanel.SetActive(false);
		QuitButton.SetActive (true);
	}

	//---------------------QUIT MENU---------------------------------------
	
	public void QuitGame(){
	
		Application.Quit();

	}
		
	public void MainMenu()
	{	
		ShowAd ();
		
		// Build index 0 is the first scene listed in the build settings.
		SceneManager.LoadScene(0);
	}

	//---------------------RATE US---------------------------------------

	public void RateUs(string RateusURL){

		Application.OpenURL(RateusURL);
	}

	//---------------------PRIVACY POLICY---------------------------------------

	public void Privpolicy(string ppURL){
	
		Application.OpenURL(ppURL);

	}

	public void ShowAd(){
	
		if(Advertisement.IsReady()){
		
			Advertisement.Show();
		}


	}

}
