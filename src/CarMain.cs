using UnityEngine;
using System;

[Serializable]
public class CarMain : MonoBehaviour{
	// Other variables
	private CarControl Car;
	/// <summary>
	/// m_Car is the car that receives input; Car stays the car found in Start.
	/// </summary>
	private CarControl m_Car;
	private float GEARSPEEDMIN = 0.2f;
	
	// Use this function to retrieve the selected car
	public virtual CarControl getSelectedCar (){
		return Car;
	}
	
	// Called before the first call to update
	public virtual void Start (){
		// Needs an object tagged Player that has a CarControl, or this line throws.
		Car = (CarControl)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(CarControl));
		// Select our default car.
		SelectCar(Car);
	}
	
	// Called once per frame
	public virtual void Update (){
		// Send input to our car.
		SendInput(m_Car);
	}
	
	// Select car sets the car that receives input.
	public virtual void  SelectCar ( CarControl Car  ){
		m_Car = Car;
	}
	
	// SendInput allows you to send input to your car.
	public virtual void  SendInput ( CarControl Car  ){
		// Runs every frame, overwriting the car's inputs with the shared values.
		Car.gearInput = (int)Constants.gearInput;
		Car.motorInput = Constants.accelInput;
		Car.steerInput = Constants.steeringInput;
		Car.handbrakeInput = Constants.brakeInput;
	}
	
	public virtual void  Main (){
	}
}
