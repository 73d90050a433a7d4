using UnityEngine;

//the static state shared by the scripts , it outlives a scene load
public class Constants {

	public static bool isParkingComplete;
	public static bool isGameOver;
	public static bool isGamePause;

	public static float accelInput;
	public static float reverseInput;
	public static float brakeInput;
	public static float steeringInput;
	// 1 is forward and -1 is reverse
	public static float gearInput = 1f;

	public static int selectedLevel;
	//the build index of the scene the loading screen opens
	public static int levelToLoad;
	//one entry per level , the default when nothing is saved
	public static int[] starsPerLevel = new int[20];
}
