using UnityEngine;

public class HudMenuListener : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	//called when the player presses the gui button in the game scene
	void OnClick() {
		switch (gameObject.name) {
		case "PauseButton":
			// Pausing is ignored once the game is already paused, over or parked, so the pause
			// menu and its ad are not stacked.
			if(Constants.isGamePause==false && Constants.isGameOver==false && Constants.isParkingComplete==false) {
				PauseGame();
			}
			break;
		case "CameraButton":
			GameObject.FindGameObjectWithTag("MainCamera").gameObject.SendMessage("ChangeCamera");//calling the function ChangeCamera in main camera
			break;
		
		}
	}
	//when user that pauses the level
	void PauseGame() {
		Constants.isGamePause = true;
		// A time scale of 0 freezes physics and time-based movement while the pause menu is open.
		Time.timeScale=0f;
		Instantiate(Resources.Load("Menu/PauseMenu"));
		if(Application.platform==RuntimePlatform.Android) {
			// The interstitial is requested only on Android.
			GameObject.FindGameObjectWithTag("AdsManager").SendMessage("ShowInterstitial");
		}
	}
}
