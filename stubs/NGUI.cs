// Stand-in for the NGUI library, which is not here: the widgets' values that the scripts set and
// read, and SpringPanel's move. Nothing is drawn. NGUI's taps (OnClick, OnPress) are sent by the host.
using UnityEngine;

public class UISprite : MonoBehaviour {
	public string spriteName;
	public float fillAmount = 1f;
}

public class UIButton : MonoBehaviour {
	public string normalSprite, hoverSprite, pressedSprite;
}

public class UIImageButton : UIButton { }

public class UILabel : MonoBehaviour {
	public string text;
}

public class UIPanel : MonoBehaviour {
	public Transform cachedTransform { get { return transform; } }
	public GameObject cachedGameObject { get { return gameObject; } }
}

public class UIScrollView : MonoBehaviour {
	public bool canMoveHorizontally, canMoveVertically;
}

public static class NGUITools {
	public static T FindInParents<T>(GameObject go) {
		T found = go.GetComponent<T>();
		return found != null || go.transform.parent == null ? found : FindInParents<T>(go.transform.parent.gameObject);
	}
}

// Moves an object's localPosition to the target over the next frames, by the offset asked for at
// Begin, so another mover (an iTween slide) may move it at the same time.
public class SpringPanel : MonoBehaviour {
	Vector3 remaining;
	float strength;

	public static SpringPanel Begin(GameObject go, Vector3 pos, float strength) {
		SpringPanel sp = go.GetComponent<SpringPanel>() ?? go.AddComponent<SpringPanel>();
		sp.remaining = pos - go.transform.localPosition;
		sp.strength = strength;
		sp.enabled = true;
		return sp;
	}

	void Update() {
		Vector3 step = remaining * Mathf.Clamp(strength * Time.deltaTime, 0f, 1f);
		Vector3 left = remaining - step;
		if (System.Math.Abs(left.x) + System.Math.Abs(left.y) + System.Math.Abs(left.z) < 0.001f) {
			step = remaining;
			enabled = false;
		}
		remaining = remaining - step;
		transform.localPosition = transform.localPosition + step;
	}
}
