using UnityEngine;

public class MainMenuListener : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if (gameObject.name.Equals ("MusicButton")) {
			// Volume is turned back on first and muted again only if the saved setting says off. A
			// "MusicStatus" of 1 means off and 0 (the default) means on.
			AudioListener.volume = 1f;//at the starting sound will be enabled by default , then if the user has already turned off music , in main menu  it will be deal with
			if(PlayerPrefs.GetInt("MusicStatus",0)==1) {
				CheckForSound();
			}
		}

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	//the listener for ui buttons that is playbutton, RateUsButton, moreappsbutton , musicbutton
	void OnClick() {
		switch (gameObject.name) {
		case "PlayButton":
			// The main menu is removed before the level selection prefab is created, so only one
			// menu is present at a time.
			Destroy(GameObject.FindGameObjectWithTag("MainMenu").gameObject);
			Instantiate(Resources.Load("Menu/LevelSelection"));
			break;
		case "RateUsButton":
			Application.OpenURL ("market://details?id=com.example.busgame");
			break;
		case "MoreAppsButton":
			Application.OpenURL ("market://search?q=pub:Example+Publisher");
			break;
		case "MusicButton":
			ChangeSoundStatus();
			break;

		}
	}
	//checking the music status is off
	void CheckForSound() {
		AudioListener.volume = 0f;
		gameObject.GetComponentInChildren<UISprite>().spriteName="soundoff";//Changing the sprite art work using name , musicbutton component
		gameObject.GetComponent<UIButton>().normalSprite="soundoff";//Changing the sprite art work using name , musicbutton component
		gameObject.GetComponent<UIButton>().hoverSprite="soundoff";//Changing the sprite art work using name , musicbutton component
		gameObject.GetComponent<UIButton>().pressedSprite="soundoff";//Changing the sprite art work using name , musicbutton component
	}
	//when player clicks, switches into on - off mode
	void ChangeSoundStatus() {
		// Each tap flips the saved value, the listener volume and all three button sprites
		// together, so they stay in agreement.
		if (PlayerPrefs.GetInt ("MusicStatus", 0) == 1) {
			AudioListener.volume = 1f;
			gameObject.GetComponentInChildren<UISprite>().spriteName="soundon";
			gameObject.GetComponent<UIButton>().normalSprite="soundon";
			gameObject.GetComponent<UIButton>().hoverSprite="soundon";
			gameObject.GetComponent<UIButton>().pressedSprite="soundon";
			PlayerPrefs.SetInt ("MusicStatus", 0);
		} else {
			AudioListener.volume = 0f;
			gameObject.GetComponentInChildren<UISprite>().spriteName="soundoff";
			gameObject.GetComponent<UIButton>().normalSprite="soundoff";
			gameObject.GetComponent<UIButton>().hoverSprite="soundoff";
			gameObject.GetComponent<UIButton>().pressedSprite="soundoff";
			PlayerPrefs.SetInt ("MusicStatus", 1);
		}
	}
}
