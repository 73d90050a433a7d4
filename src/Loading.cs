using UnityEngine;
using System.Collections;

public class Loading : MonoBehaviour //this script is attached to the loadingIndicator
{
	public Transform loadingIconCircle;//declaring variables that can be assigen using inspector window
	public UISprite loadingBar;//declaring variables that can be assigen using inspector window
	public UILabel loadingProgress;//declaring variables that can be assigen using inspector window
	
	private AsyncOperation async;
	
	// Use this for initialization
	void Start (){
		// StartCoroutine runs LoadLevel up to its first yield right away, so async is set before
		// the first Update reads it.
		StartCoroutine ("LoadLevel");//calling this function provided by this script with name LoadLevel
		
	}
	
	// Update is called once per frame
	void Update () {
		loadingIconCircle.Rotate(0, 0, -1);//Rotating the circular indicator gameobject
		loadingBar.fillAmount = async.progress;//The loading bar sprite fill amount manages.
		// Progress runs from 0 to 1 and is shown as a whole percent, so 0.456 displays as "46%".
		loadingProgress.text = string.Format("{0:N0}%", async.progress*100);//For changing the progress text in suffix format util the progress
	}
	//we create an iterator..UNITY provided , refer unity3d help
	IEnumerator LoadLevel() {
		// The scene index comes from Constants.levelToLoad, which is set before this prefab is
		// created.
		async = Application.LoadLevelAsync (Constants.levelToLoad);//Loading the selected level by the player in levelselection

		yield return async;
	}
}
