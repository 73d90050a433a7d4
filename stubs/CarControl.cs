// Stand-in for the vehicle physics component that CarMain drives, which is not here: it holds the
// inputs CarMain gives it. The physics is the engine's and is not rebuilt.
using UnityEngine;

public class CarControl : MonoBehaviour {
	public int gearInput;
	public float motorInput, steerInput, handbrakeInput;
}
