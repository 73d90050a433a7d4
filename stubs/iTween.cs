// Stand-in for the iTween library, which is not here: MoveTo slides an object's x and/or y to the
// given values, evenly over "time" seconds after "delay" seconds, frame by frame.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	Hashtable args;
	float elapsed;
	Vector3 from;

	public static Hashtable Hash(params object[] args) {
		var hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) {
		target.AddComponent<iTween>().args = args;
	}

	float Arg(string key) { return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : 0f; }

	void Update() {
		float delay = Arg("delay");
		if (elapsed <= delay) from = transform.position;
		elapsed += Time.deltaTime;
		if (elapsed < delay) return;
		float t = Mathf.Clamp((elapsed - delay) / Arg("time"), 0f, 1f);
		Vector3 p = transform.position;
		if (args.ContainsKey("x")) p.x = from.x + (Arg("x") - from.x) * t;
		if (args.ContainsKey("y")) p.y = from.y + (Arg("y") - from.y) * t;
		transform.position = p;
		if (t >= 1f) enabled = false;
	}
}
