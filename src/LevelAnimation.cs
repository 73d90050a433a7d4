using UnityEngine;
//attached this script to the levelselection components like back button and panel
//for Animating the UI elements in the LevelSelection
public class LevelAnimation : MonoBehaviour {

	// Use this for initialization
	void Start () {
		//Name is changed only for defining the tween pattern
		if (gameObject.name.Equals ("Levels")) {
			// Each element is picked by its object name and slid into place over 3 seconds.
			iTween.MoveTo (gameObject, iTween.Hash ("y", 0.1f, "time", 3, "delay", 0, "onupdate", "myUpdateFunction" ));
		}
		if(gameObject.name.Equals("BackButton")) {
			iTween.MoveTo (gameObject, iTween.Hash ("x", -1.2f, "time", 3, "delay", 0, "onupdate", "myUpdateFunction" ));
		}
		if(gameObject.name.Equals("Panel")) {
			iTween.MoveTo (gameObject, iTween.Hash ("y", 0.45f, "time", 3, "delay", 0f, "onupdate", "myUpdateFunction" ));
		}
	}
}
