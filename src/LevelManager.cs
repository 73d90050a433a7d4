using UnityEngine;

public class LevelManager : MonoBehaviour {

	/// <summary>
	/// One entry per level button in level order, so index 0 is level 1. Each entry's children are
	/// used by index below.
	/// </summary>
	public GameObject[] lockArray;//we declare a array of objects so that we can store 20 game objects , set them and use them
	
	// Use this for initialization
	void Start () {
		Constants.starsPerLevel = MyPlayerPrefs.GetIntArray ("starsPerLevel", Constants.starsPerLevel);
		// The stored count is capped at 19 so the inclusive loop below never reads past index 19,
		// which is the 20th entry.
		if (PlayerPrefs.GetInt ("UnlockedLevels", 0) > 19) {
			PlayerPrefs.SetInt("UnlockedLevels",19);
		}
		// The loop is inclusive. An "UnlockedLevels" value of 0 still opens index 0 (level 1), and
		// a value of 4 opens the first five levels.
		for(int i =0; i <= PlayerPrefs.GetInt("UnlockedLevels",0); i++) {

			//lockArray.transform -> array itself is an transform , then what will be below it , array[i].transform represent each element of array in it as there are 20 elements its gives an element which is selected
			lockArray[i].transform.GetChild(0).gameObject.SetActive(false);//in transform we have a child , child contains all the childrens, here we access 0th child -> which is levelSelection button .This is disabled
			lockArray[i].transform.GetChild(1).gameObject.SetActive(true); //1st element is the circle ,This is enabled
			lockArray[i].transform.GetChild(2).gameObject.SetActive(true);//2nd element is the icon , it is enabled
			lockArray[i].transform.GetChild(3).gameObject.SetActive(true);//3rd element is the levelNnumber , it is enabled
			if(Constants.starsPerLevel[i] > 0) {
				lockArray[i].transform.GetChild(4).gameObject.SetActive(true);//if the user has more than 1 stars in level , 4th element is enabled
			}
			if(Constants.starsPerLevel[i] > 1) {
				lockArray[i].transform.GetChild(5).gameObject.SetActive(true);//if the user has more than 2 stars in level , 5th element is enabled
			}
			if(Constants.starsPerLevel[i] > 2) {
				lockArray[i].transform.GetChild(6).gameObject.SetActive(true);//if the user has  3 stars in level , 6th element is enabled
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
