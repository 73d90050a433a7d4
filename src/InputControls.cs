using UnityEngine;

public class InputControls : MonoBehaviour {

	bool isMobile;
	bool isButtonPress;

	//speed meter or tachometer and light control
	private Rigidbody target;
	float currentSpeed;
	Light leftBrakeLight;
	Light rightBrakeLight;
	bool brakeLightStatus;
	bool isGearFunctionality;

	// Use this for initialization
	void Start () {
		brakeLightStatus = false;
		target = GameObject.FindGameObjectWithTag ("Player").GetComponent<Rigidbody> ();
		leftBrakeLight = GameObject.FindGameObjectWithTag ("LeftLight").GetComponent<Light> ();
		rightBrakeLight = GameObject.FindGameObjectWithTag ("RightLight").GetComponent<Light> ();
		isGearFunctionality = true;
	}
	
	// Update is called once per frame
	void Update () {
		//forward speed of the vehicle in its local space
		currentSpeed = target.transform.InverseTransformDirection (target.velocity).z;
		ForMobileInput();
	}
	//calling all the script that should be executed when the user pressed and released the ui button
	void OnPress(bool press) {
		// NGUI calls OnPress with true on touch down and false on release, so this flag follows
		// the finger for whichever button this script sits on.
		isButtonPress = press;
	}
	//calling all the script that should be executed when the user taps ui button
    void OnClick(){
        if(gameObject.name.Equals("GearButton")){
            if(Constants.gearInput == 1f){
                // Each tap flips between forward (1) and reverse (-1), and the button art is
                // updated to match.
                Constants.gearInput = -1f;
                ChangeGearButtonTextures();
            }else{
                Constants.gearInput = 1f;
                ChangeGearButtonTextures();
            }
        }
    }
	//manages all the ui button functionality that is inputControls , called in update () method
	void ForMobileInput() {
		//accel input
		if (gameObject.name.Equals ("Accel")) {
			if(isButtonPress){
				// A held pedal ramps from 0 to 1 in about a third of a second (3 per second). On
				// release it falls back at 1 per second, taking a full second.
				Constants.accelInput = Mathf.MoveTowards(Constants.accelInput, 1, Time.deltaTime*3);
			}else{
				Constants.accelInput = Mathf.MoveTowards(Constants.accelInput, 0, Time.deltaTime);
			}
		}
		//brake input
		if(gameObject.name.Equals("Brake")){
			if(isGearFunctionality){
				BrakeWithGear();
			}else{
				BrakeWithOutGear();
			}
		}
		//check for key input - if we dont send any mobile input
		if(!Application.isMobilePlatform) {
			Constants.steeringInput = Mathf.Clamp(Input.GetAxis("Horizontal"), -1f, 1f);
			Constants.accelInput = Mathf.Clamp(Input.GetAxis("Vertical"), -1f, 1f);
		}
	}
	//for checking the brake light status
	void CheckForBrakeLight()
	{
		if (brakeLightStatus) {
			leftBrakeLight.enabled = true;
			rightBrakeLight.enabled = true;
		} else {
			leftBrakeLight.enabled = false;
			rightBrakeLight.enabled = false;
		}
	}
	//change the gear button artwork after controls were updated 
	void ChangeGearButtonTextures() {
		if (Constants.gearInput == 1f) {
				//change the sprite name of uisprite gameobject 
				gameObject.GetComponentInChildren<UISprite> ().spriteName = "gearup";
				//change the normal sprite art work of the ui button to gearup
				gameObject.GetComponent<UIImageButton> ().normalSprite = "gearup";
				gameObject.GetComponent<UIImageButton> ().hoverSprite = "gearup";
				gameObject.GetComponent<UIImageButton> ().pressedSprite = "gearup";
		} else {
				//change the sprite name of uisprite gameobject 
				gameObject.GetComponentInChildren<UISprite> ().spriteName = "geardown";
				//change the normal sprite art work of the ui button to geardown
				gameObject.GetComponent<UIImageButton> ().normalSprite = "geardown";
				gameObject.GetComponent<UIImageButton> ().hoverSprite = "geardown";
				gameObject.GetComponent<UIImageButton> ().pressedSprite = "geardown";
		}
	}
	//called in inputcontrols , if the vehicle is moving in forward gear 
	void BrakeWithGear() {
		if (isButtonPress) {
			Constants.brakeInput = 1;
			// The lights are switched only when the state changes, not on every frame.
			if(brakeLightStatus!=true) {
				brakeLightStatus=true;
				CheckForBrakeLight ();
			}
		}else{
			if(brakeLightStatus==true){
				brakeLightStatus = false;
				CheckForBrakeLight();
			}
			Constants.brakeInput = 0;
		}
	}
	//called in inputcontrols , when the gear functionality is off
	void BrakeWithOutGear() {
		if (isButtonPress) {
			// Above 2 units per second forward the button brakes, ramping to full over one second.
			// At or below that speed the same button drives in reverse instead, with the lights
			// off.
			if(currentSpeed>2) {
				Constants.brakeInput = Mathf.MoveTowards(Constants.brakeInput, 1, Time.deltaTime);
				if(brakeLightStatus!=true) {
				brakeLightStatus=true;
				CheckForBrakeLight ();
				}
			}else{
				//split the input as brake and reverse
				Constants.reverseInput = Mathf.MoveTowards(Constants.reverseInput, -1, Time.deltaTime*3);
				Constants.brakeInput  = 0;
					if(brakeLightStatus==true) {
						brakeLightStatus = false;
						CheckForBrakeLight();
					}
			}
		}else{
				if(brakeLightStatus==true) {
					brakeLightStatus = false;
					CheckForBrakeLight();
				}
				// Releasing the button clears reverse and brake at once, with no ramp.
				Constants.reverseInput = 0;
				Constants.brakeInput = 0;
		}
	}
}
