using UnityEngine;

//Animation of Ui Buttons in Main Menu
public class MenuAnimation : MonoBehaviour {

	// Use this for initialization
	void Start () {
		//Name is changed only for defining the tween pattern
		if (gameObject.name.Contains ("Title")) {
			// Each element is picked by its object name and slides in over 2 seconds.
			iTween.MoveTo (gameObject, iTween.Hash ("y", 0.75f, "time", 2, "delay", 0, "onupdate", "myUpdateFunction" ));
		}
		if(gameObject.name.Equals("PlayButton")) {
			iTween.MoveTo (gameObject, iTween.Hash ("x", 1.13f, "time", 2, "delay", 0, "onupdate", "myUpdateFunction" ));
		}
		if(gameObject.name.Equals("RateUsButton")) {
			// The staggered delays (0, 0.3 and 0.7 seconds) make the three buttons arrive one
			// after another.
			iTween.MoveTo (gameObject, iTween.Hash ("x", 1.13f, "time", 2, "delay", 0.3f, "onupdate", "myUpdateFunction" ));
		}
		if(gameObject.name.Equals("MoreAppsButton")) {
			iTween.MoveTo (gameObject, iTween.Hash ("x", 1.13f, "time", 2, "delay", 0.7f, "onupdate", "myUpdateFunction" ));
		}
	}
}
