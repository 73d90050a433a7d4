/*
 * Sets up a driving level when the game scene loads: Awake spawns one of two bus prefabs, then
 * Start resets the shared flags and control inputs in Constants, spawns the level prefab, moves
 * the bus to that level's start pose, may show the rate prompt and calls AdsManager.LoadAllAds.
 * Every choice is driven by the CurrentLevel value in PlayerPrefs, which reads as 0 when unset.
 * The bus has to exist before SetVehiclePosition runs, because that method finds it by the Player
 * tag.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {

	// Use this for initialization
	void Awake(){ //called only when the scene is loaded
		// Runs in Awake so the bus exists before Start, where SetVehiclePosition and other scripts
		// look it up by the "Player" tag.
		InitializeVehicle ();
	}
	void Start () {
		
		// Constants fields are static, so they keep their values across scene loads; clearing them
		// here stops a finished, failed or paused earlier run from carrying into this one.
		Constants.isParkingComplete = false;
		Constants.isGameOver = false;
		Constants.isGamePause = false;
		
		// Control inputs start at rest; gearInput 1 is the forward gear that InputControls shows
		// with the gearup sprite, and -1 is reverse.
		Constants.accelInput = 0f;
		Constants.reverseInput = 0f;
		Constants.brakeInput = 0f;
		Constants.gearInput = 1f;
		
		InitializeLevel ();
		SetVehiclePosition ();
		CheckForRateUs ();
		AdsManager.LoadAllAds ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	//called once in start()
	void InitializeLevel(){ 
		// The path is built by plain concatenation with the level number, so level 3 loads
		// Levels/Level03 and the unset default 0 loads Levels/Level00.
		Instantiate(Resources.Load("Levels/Level0"+PlayerPrefs.GetInt("CurrentLevel",0))); //based on the currentlevel the corresponding level will be instantiated 
	}
	
	void InitializeVehicle() {
		// The bus colour alternates by parity: levels 0, 2 and 4 get the orange prefab, and odd
		// levels get the blue one.
		if (PlayerPrefs.GetInt ("CurrentLevel", 0) % 2 == 0) {
			Instantiate (Resources.Load ("Trucks/Bus-Orange"));
		} else {
			Instantiate (Resources.Load ("Trucks/Bus-Blue"));
		}
	}
	//set the position of the bus based on its preferred location
	void SetVehiclePosition() {
		// Each case puts the Player-tagged bus at a fixed spawn point and sets only its yaw about
		// Y; levels with no case, including the default 0 and anything above 20, keep the pose the
		// prefab was spawned with.
		switch (PlayerPrefs.GetInt("CurrentLevel", 0)) {
		case 1:
			// If no object carries the Player tag, the lookup returns null and this assignment
			// throws.
			GameObject.FindGameObjectWithTag("Player").gameObject.transform.position = new Vector3(-21.01f,-15.75f,-82.67f);
			// Setting eulerAngles replaces the whole rotation, so any tilt from the prefab is
			// cleared and only the yaw is left.
			GameObject.FindGameObjectWithTag("Player").transform.eulerAngles = new Vector3(0f,0f,0f);
			break;
		case 2:
			GameObject.FindGameObjectWithTag("Player").gameObject.transform.position = new Vector3(-90f,-15.75f,-270f);
			GameObject.FindGameObjectWithTag("Player").transform.eulerAngles = new Vector3(0f,90f,0f);
			break;	
		case 3:
			GameObject.FindGameObjectWithTag("Player").gameObject.transform.position = new Vector3(-286f,-15.75f,-270f);
			GameObject.FindGameObjectWithTag("Player").transform.eulerAngles = new Vector3(0f,-90f,0f);
			break;
		case 4:
			GameObject.FindGameObjectWithTag("Player").gameObject.transform.position = new Vector3(-177.5f,-15.75f,-171f);
			GameObject.FindGameObjectWithTag("Player").transform.eulerAngles = new Vector3(0f,0f,0f);
			break;	
		case 5:
			GameObject.FindGameObjectWithTag("Player").gameObject.transform.position = new Vector3(-93.7f,-15.75f,-270f);
			GameObject.FindGameObjectWithTag("Player").transform.eulerAngles = new Vector3(0f,90f,0f);
			break;
		case 6:
			GameObject.FindGameObjectWithTag("Player").gameObject.transform.position = new Vector3(-677.6f,-15.75f,408f);
			GameObject.FindGameObjectWithTag("Player").transform.eulerAngles = new Vector3(0f,0f,0f);
			break;	
		case 7:
			GameObject.FindGameObjectWithTag("Player").gameObject.transform.position = new Vector3(-646.2f,-15.75f,-15.88f);
			GameObject.FindGameObjectWithTag("Player").transform.eulerAngles = new Vector3(0f,90f,0f);
			break;
		case 8:
			GameObject.FindGameObjectWithTag("Player").gameObject.transform.position = new Vector3(-135f,-15.75f,422.12f);
			GameObject.FindGameObjectWithTag("Player").transform.eulerAngles = new Vector3(0f,270f,0f);
			break;	
		case 9:
			GameObject.FindGameObjectWithTag("Player").gameObject.transform.position = new Vector3(-27f,-15.75f,351f);
			GameObject.FindGameObjectWithTag("Player").transform.eulerAngles = new Vector3(0f,-180f,0f);
			break;
		case 10:
			GameObject.FindGameObjectWithTag("Player").gameObject.transform.position = new Vector3(-192.55f,-16f,-273f);
			GameObject.FindGameObjectWithTag("Player").transform.eulerAngles = new Vector3(0f,90f,0f);
			break;	
		case 11:
			GameObject.FindGameObjectWithTag("Player").gameObject.transform.position = new Vector3(-18.72f,-16f,-77.4f);
			GameObject.FindGameObjectWithTag("Player").transform.eulerAngles = new Vector3(0f,0f,0f);
			break;
		case 12:
			GameObject.FindGameObjectWithTag("Player").gameObject.transform.position = new Vector3(-653.7f,-16f,417f);
			GameObject.FindGameObjectWithTag("Player").transform.eulerAngles = new Vector3(0f,270f,0f);
			break;	
		case 13:
			GameObject.FindGameObjectWithTag("Player").gameObject.transform.position = new Vector3(-377.11f,-16f,-14f);
			GameObject.FindGameObjectWithTag("Player").transform.eulerAngles = new Vector3(0f,270f,0f);
			break;
		case 14:
			GameObject.FindGameObjectWithTag("Player").gameObject.transform.position = new Vector3(-1156.7f,-16f,-334.6f);
			GameObject.FindGameObjectWithTag("Player").transform.eulerAngles = new Vector3(0f,180f,0f);
			break;	
		case 15:
			GameObject.FindGameObjectWithTag("Player").gameObject.transform.position = new Vector3(-233f,-16f,790f);
			GameObject.FindGameObjectWithTag("Player").transform.eulerAngles = new Vector3(0f,0f,0f);
			break;
		case 16:
			GameObject.FindGameObjectWithTag("Player").gameObject.transform.position = new Vector3(-670.3f,-16f,-713.7f);
			GameObject.FindGameObjectWithTag("Player").transform.eulerAngles = new Vector3(0f,0f,0f);
			break;
		case 17:
			// Levels 16 and 17 share the same start point and heading.
			GameObject.FindGameObjectWithTag("Player").gameObject.transform.position = new Vector3(-670.3f,-16f,-713.7f);
			GameObject.FindGameObjectWithTag("Player").transform.eulerAngles = new Vector3(0f,0f,0f);
			break;	
		case 18:
			GameObject.FindGameObjectWithTag("Player").gameObject.transform.position = new Vector3(-446.54f,-16f,-738.43f);
			GameObject.FindGameObjectWithTag("Player").transform.eulerAngles = new Vector3(0f,270f,0f);
			break;
		case 19:
			GameObject.FindGameObjectWithTag("Player").gameObject.transform.position = new Vector3(-254.5f,-16f,-740.46f);
			GameObject.FindGameObjectWithTag("Player").transform.eulerAngles = new Vector3(0f,270f,0f);
			break;	
		case 20:
			GameObject.FindGameObjectWithTag("Player").gameObject.transform.position = new Vector3(-670.5f,-9.5f,-549.03f);
			GameObject.FindGameObjectWithTag("Player").transform.eulerAngles = new Vector3(0f,0f,0f);
			break;
		}


	}
	//on even levels, show the rate us menu until the user has rated the app
	void CheckForRateUs() {
		// Both conditions must hold. For example, level 4 with RateUsStatus still 0 spawns the
		// menu, while level 5 or any nonzero status skips it; the default level 0 also counts as
		// even.
		if(PlayerPrefs.GetInt("RateUsStatus",0)==0 && PlayerPrefs.GetInt("CurrentLevel",0)%2==0)
			Instantiate(Resources.Load("Menu/RateUsMenu"));
	}
}
