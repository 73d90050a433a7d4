/*
 * Drives the level-selection screen: each level button is named by its number and shares this
 * script with the Back and Next buttons, so every handler branches on gameObject.name. Start makes
 * sure a current level is stored and, for levels above 3, scrolls the list so that level's button
 * is centred, while FixedUpdate keeps that button pulsing. Clicking an unlocked level saves it as
 * CurrentLevel and Constants.selectedLevel, and then InitializeMission removes this menu and
 * spawns the loading screen.
 */
using UnityEngine;

public class LevelSelectionListener : MonoBehaviour {

	/// <summary>
	/// Per-button scale factors for the pulse; they carry over between physics steps and start at
	/// the normal scale of 1.
	/// </summary>
	float x = 1f;
	float y = 1f;

	/// <summary>
	/// Pulse direction: true while growing toward 1.2, false while shrinking toward 1.1.
	/// </summary>
	bool zoomIn = true;

	// Use this for initialization
	void Start () {
		
		Constants.selectedLevel = PlayerPrefs.GetInt ("CurrentLevel", 0);

		// A stored 0 means no level has been chosen yet, so level 1 becomes the default and is
		// written back so later reads agree.
		if (Constants.selectedLevel == 0) {
			//if there are no levels current level is zero , levels start from 1 
			//for the first time so we will make it 0
			Constants.selectedLevel = 1;
			PlayerPrefs.SetInt("CurrentLevel", 1);

		}
		//simulate the functionality , make it move to centre position in the level selection slide 
		//if it is in 4th level transfer it to the centre position
		if(gameObject.name == "" + Constants.selectedLevel && Constants.selectedLevel > 3)
		{
			// Only the button whose name equals the selected number gets here, for example button
			// "7" when level 7 is selected; levels 1 to 3 are never scrolled to.
			UIPanel panel = NGUITools.FindInParents<UIPanel>(gameObject);
			UIScrollView sc = panel.GetComponent<UIScrollView>();
			
			// Negating the button's position in panel space gives the panel offset that brings the
			// button to the panel origin; on an axis the scroll view cannot move, the current
			// offset is kept so the list does not jump.
			Vector3 panelCenter = -panel.cachedTransform.InverseTransformPoint(transform.position);
			if (!sc.canMoveHorizontally) panelCenter.x = panel.cachedTransform.localPosition.x;
			if (!sc.canMoveVertically) panelCenter.y = panel.cachedTransform.localPosition.y;
			
			SpringPanel.Begin(panel.cachedGameObject, panelCenter, 6f);
		}
		
	}
	//Animation method
	void FixedUpdate()
	{
		// The length test short-circuits before int.Parse, so longer names such as BackButton and
		// NextButton are never parsed; only the one- or two-digit name matching the selected level
		// pulses.
		if(gameObject.name.Length < 3 && int.Parse(gameObject.name) == Constants.selectedLevel){
			AnimateButton();
		}
		
	}
	//called when user clicks/touches any UI button
	void OnClick () {
		switch (gameObject.name)
		{
		case "1":
			// A level opens when UnlockedLevels + 2 exceeds its number, that is, when
			// UnlockedLevels is at least N - 1. UnlockedLevels 0 opens only level 1, and 4 opens
			// levels 1 to 5. A click on a locked level does nothing, and every case below follows
			// the same pattern.
			if(PlayerPrefs.GetInt("UnlockedLevels",0)+2 > 1) {
				PlayerPrefs.SetInt("CurrentLevel",1);
				Constants.selectedLevel = int.Parse(gameObject.name);
				InitializeMission();
			}
			break;
		case "2":
			if(PlayerPrefs.GetInt("UnlockedLevels",0)+2 > 2) {
				PlayerPrefs.SetInt("CurrentLevel",2);
				Constants.selectedLevel = int.Parse(gameObject.name);
				InitializeMission();
			}
			break;
		case "3":
			if(PlayerPrefs.GetInt("UnlockedLevels",0)+2 > 3) {
				PlayerPrefs.SetInt("CurrentLevel",3);
				Constants.selectedLevel = int.Parse(gameObject.name);
				InitializeMission();
			}
			break;
		case "4":
			if(PlayerPrefs.GetInt("UnlockedLevels",0)+2 > 4) {
				PlayerPrefs.SetInt("CurrentLevel",4);
				Constants.selectedLevel = int.Parse(gameObject.name);
				InitializeMission();
			}
			break;
		case "5":
			if(PlayerPrefs.GetInt("UnlockedLevels",0)+2 > 5) {
				PlayerPrefs.SetInt("CurrentLevel",5);
				Constants.selectedLevel = int.Parse(gameObject.name);
				InitializeMission();
			}
			break;
		case "6":
			if(PlayerPrefs.GetInt("UnlockedLevels",0)+2 > 6) {
				PlayerPrefs.SetInt("CurrentLevel",6);
				Constants.selectedLevel = int.Parse(gameObject.name);
				InitializeMission();
			}
			break;
		case "7":
			if(PlayerPrefs.GetInt("UnlockedLevels",0)+2 > 7) {
				PlayerPrefs.SetInt("CurrentLevel",7);
				Constants.selectedLevel = int.Parse(gameObject.name);
				InitializeMission();
			}
			break;
		case "8":
			if(PlayerPrefs.GetInt("UnlockedLevels",0)+2 > 8) {
				PlayerPrefs.SetInt("CurrentLevel",8);
				Constants.selectedLevel = int.Parse(gameObject.name);
				InitializeMission();
			}
			break;
		case "9":
			if(PlayerPrefs.GetInt("UnlockedLevels",0)+2 > 9) {
				PlayerPrefs.SetInt("CurrentLevel",9);
				Constants.selectedLevel = int.Parse(gameObject.name);
				InitializeMission();
			}
			break;
		case "10":
			if(PlayerPrefs.GetInt("UnlockedLevels",0)+2 > 10) {
				PlayerPrefs.SetInt("CurrentLevel",10);
				Constants.selectedLevel = int.Parse(gameObject.name);
				InitializeMission();
			}
			break;
		case "11":
			if(PlayerPrefs.GetInt("UnlockedLevels",0)+2 > 11) {
				PlayerPrefs.SetInt("CurrentLevel",11);
				Constants.selectedLevel = int.Parse(gameObject.name);
				InitializeMission();
			}
			break;
		case "12":
			if(PlayerPrefs.GetInt("UnlockedLevels",0)+2 > 12) {
				PlayerPrefs.SetInt("CurrentLevel",12);
				Constants.selectedLevel = int.Parse(gameObject.name);
				InitializeMission();
			}
			break;
		case "13":
			if(PlayerPrefs.GetInt("UnlockedLevels",0)+2 > 13) {
				PlayerPrefs.SetInt("CurrentLevel",13);
				Constants.selectedLevel = int.Parse(gameObject.name);
				InitializeMission();
			}
			break;
		case "14":
			if(PlayerPrefs.GetInt("UnlockedLevels",0)+2 > 14) {
				PlayerPrefs.SetInt("CurrentLevel",14);
				Constants.selectedLevel = int.Parse(gameObject.name);
				InitializeMission();
			}
			break;
		case "15":
			if(PlayerPrefs.GetInt("UnlockedLevels",0)+2 > 15) {
				PlayerPrefs.SetInt("CurrentLevel",15);
				Constants.selectedLevel = int.Parse(gameObject.name);
				InitializeMission();
			}
			break;
		case "16":
			if(PlayerPrefs.GetInt("UnlockedLevels",0)+2 > 16) {
				PlayerPrefs.SetInt("CurrentLevel",16);
				Constants.selectedLevel = int.Parse(gameObject.name);
				InitializeMission();
			}
			break;
		case "17":
			if(PlayerPrefs.GetInt("UnlockedLevels",0)+2 > 17) {
				PlayerPrefs.SetInt("CurrentLevel",17);
				Constants.selectedLevel = int.Parse(gameObject.name);
				InitializeMission();
			}
			break;
		case "18":
			if(PlayerPrefs.GetInt("UnlockedLevels",0)+2 > 18) {
				PlayerPrefs.SetInt("CurrentLevel",18);
				Constants.selectedLevel = int.Parse(gameObject.name);
				InitializeMission();
			}
			break;
		case "19":
			if(PlayerPrefs.GetInt("UnlockedLevels",0)+2 > 19) {
				PlayerPrefs.SetInt("CurrentLevel",19);
				Constants.selectedLevel = int.Parse(gameObject.name);
				InitializeMission();
			}
			break;
		case "20":
			if(PlayerPrefs.GetInt("UnlockedLevels",0)+2 > 20) {
				PlayerPrefs.SetInt("CurrentLevel",20);
				Constants.selectedLevel = int.Parse(gameObject.name);
				InitializeMission();
			}
			break;
		case "BackButton":
			InitializeMenu();
			break;
		// Next loads with whatever CurrentLevel is already stored and does not change it.
		case "NextButton":
			InitializeMission();
			break;
		}
	}
	//destroys the level selection menu and load the level
	void InitializeMission() {
		// Destroying the menu root also removes this button, but Unity defers destruction to the
		// end of the frame, so the lines below still run.
		Destroy(GameObject.FindGameObjectWithTag("LevelSelection").gameObject);
		Resources.UnloadUnusedAssets();
		// Loading passes this value to Application.LoadLevelAsync, so 1 is the build index of the
		// scene that gets loaded.
		Constants.levelToLoad = 1; //the level to load is the loading indicator 
		Instantiate(Resources.Load("Menu/Loading"));
	}
	//destroys the level selection and go back to main menu
	void InitializeMenu() {
		Destroy(GameObject.FindGameObjectWithTag("LevelSelection").gameObject);
		Instantiate(Resources.Load("Menu/MainMenu"));
	}
	//the animation logic is implemented here
	void AnimateButton()
	{
		if (zoomIn) {
			x += 0.009f;
			y += 0.009f;
		} else {
			x -= 0.005f;
			y -= 0.005f;
		}
		// The turning points are checked after each step of +0.009 or -0.005: starting at 1.0, the
		// scale passes 1.2 after 23 steps (about 1.207), then falls for 22 steps to about 1.097,
		// below 1.1, and starts growing again.
		if (x > 1.2f && y > 1.2f) {
			zoomIn = false;
		}else {
			if (x < 1.1f && y < 1.1f) {
				zoomIn = true;
			}
		}
		
		transform.localScale = new Vector3 (x, y, transform.localScale.z);
	}
}
