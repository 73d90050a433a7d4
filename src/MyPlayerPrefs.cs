using UnityEngine;
using System;

//PlayerPrefs for arrays , saved as the numbers separated by commas in a string value
public class MyPlayerPrefs {

	public static int[] GetIntArray(string key, int[] defaultValue) {
		string saved = PlayerPrefs.GetString(key, "");
		if (saved == "") {
			return defaultValue;
		}
		return Array.ConvertAll(saved.Split(','), int.Parse);
	}
}
