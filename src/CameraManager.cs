using UnityEngine;

//attached to the main camera , moves it between the views set in the scene
public class CameraManager : MonoBehaviour {

	public Transform[] views;
	int currentView;

	//called from the camera button in the game scene , the next view round and round
	void ChangeCamera() {
		currentView = (currentView + 1) % views.Length;
		transform.position = views[currentView].position;
		transform.eulerAngles = views[currentView].eulerAngles;
	}
}
