// The start program: does the engine's part for the game. It loads scene 0, then takes one command a
// line from standard input: click, press, release (NGUI's taps), axis (the keyboard), frames, show.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

for (int i = 0; i < args.Length; i++) {
	if (args[i] == "--android") Application.platform = RuntimePlatform.Android;
	// The value after --prefs is the prefs file, and ++i skips it so the loop does not read it as
	// a flag.
	if (args[i] == "--prefs" && i + 1 < args.Length) PlayerPrefs.file = args[++i];
}
Scenes.Register();
Application.LoadLevelAsync(0);
// LoadLevelAsync only queues the load, so this frame builds scene 0 and runs its Start calls
// before the first command is read.
Application.RunFrame();

string line;
while ((line = Console.ReadLine()) != null) {
	var word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (word.Length == 0) continue;
	var target = word.Length > 1 ? GameObject.Find(word[1]) : null;
	// Find only returns active objects, so a tap on a hidden or unknown name is reported here
	// instead of failing on null.
	if (new[] { "click", "press", "release" }.Contains(word[0]) && target == null) {
		Console.WriteLine("no active object named " + (word.Length > 1 ? word[1] : "(none)"));
	} else if (word[0] == "click") {
		target.SendMessage("OnClick");
	} else if (word[0] == "press" || word[0] == "release") {
		target.SendMessage("OnPress", word[0] == "press");
	} else if (word[0] == "axis" && word.Length == 3 && float.TryParse(word[2], NumberStyles.Float, CultureInfo.InvariantCulture, out float value)) {
		Input.axes[word[1]] = value;
	} else if (word[0] == "frames" && word.Length == 2 && int.TryParse(word[1], out int frames)) {
		for (int n = 0; n < frames; n++) Application.RunFrame();
	} else if (word[0] == "show") {
		foreach (var root in GameObject.roots.Where(g => g.activeInHierarchy)) Show(root.transform, "");
		Console.WriteLine("AudioListener.volume " + AudioListener.volume + ", Time.timeScale " + Time.timeScale);
	} else {
		Console.WriteLine("unknown command: " + line + " (click, press, release NAME; axis NAME VALUE; frames N; show)");
	}
}

// An object, its tag, place and components' public values, then its active children, indented.
static void Show(Transform t, string indent) {
	var parts = t.gameObject.GetComponents(typeof(Component)).Where(c => !(c is Transform)).Select(c => c.GetType().Name + (c is Light l ? (l.enabled ? " on" : " off") :
		string.Concat(c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)
			.Where(f => f.DeclaringType.Namespace == null && (f.FieldType.IsPrimitive || f.FieldType == typeof(string)))
			.Select(f => " " + f.Name + "=" + Convert.ToString(f.GetValue(c), CultureInfo.InvariantCulture)))));
	Console.WriteLine(indent + t.gameObject.name + " [" + t.gameObject.tag + "] pos " + t.position + " angles " + t.eulerAngles + " scale " + t.localScale
		+ string.Concat(parts.Select(p => "; " + p)));
	for (int i = 0; i < t.childCount; i++)
		if (t.GetChild(i).gameObject.activeInHierarchy) Show(t.GetChild(i), indent + "  ");
}
