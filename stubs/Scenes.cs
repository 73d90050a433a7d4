// Stand-in for the Unity scenes and prefabs, which the editor builds from assets that are not in the
// project: for each scene and each Resources path that the scripts load, the plainest objects with the
// names, tags, children and components the scripts look up, the game's scripts attached where the
// scenes attach them. Every other path (Levels/Level0N, Menu/PauseMenu, Menu/RateUsMenu) stays a
// blank placeholder. The host calls Register() once, before it loads scene 0.
using System;
using UnityEngine;

public static class Scenes {

	public static void Register() {
		Resources.prefabs["Menu/MainMenu"] = MainMenu;
		Resources.prefabs["Menu/LevelSelection"] = LevelSelection;
		Resources.prefabs["Menu/Loading"] = LoadingScreen;
		Resources.prefabs["Trucks/Bus-Orange"] = () => Bus("Bus-Orange");
		Resources.prefabs["Trucks/Bus-Blue"] = () => Bus("Bus-Blue");
		Application.scenes = new Action[] { () => UnityEngine.Object.Instantiate(Resources.Load("Menu/MainMenu")), Level };
	}

	static GameObject Add(string name, GameObject parent, float x, float y, params Type[] scripts) {
		var go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, 0f);
		foreach (var script in scripts) go.AddComponent(script);
		return go;
	}

	// A button's art: a child with a UISprite, and the button's three sprites.
	static void Art(GameObject button, string sprite) {
		Add("Sprite", button, 0f, 0f, typeof(UISprite)).GetComponent<UISprite>().spriteName = sprite;
		var art = button.GetComponent<UIButton>();
		art.normalSprite = art.hoverSprite = art.pressedSprite = sprite;
	}

	static GameObject MainMenu() {
		var root = Add("MainMenu", null, 0f, 0f);
		root.tag = "MainMenu";
		Add("Title", root, 0f, 1.5f, typeof(MenuAnimation));
		Add("PlayButton", root, 2f, 0.3f, typeof(MenuAnimation), typeof(MainMenuListener));
		Add("RateUsButton", root, 2f, 0f, typeof(MenuAnimation), typeof(MainMenuListener));
		Add("MoreAppsButton", root, 2f, -0.3f, typeof(MenuAnimation), typeof(MainMenuListener));
		Art(Add("MusicButton", root, -1.1f, -0.6f, typeof(MenuAnimation), typeof(MainMenuListener), typeof(UIButton)), "soundon");
		return root;
	}

	static GameObject LevelSelection() {
		var root = Add("LevelSelection", null, 0f, 0f, typeof(LevelManager));
		root.tag = "LevelSelection";
		var levels = Add("Levels", root, 0f, -1f, typeof(UIPanel), typeof(UIScrollView), typeof(LevelAnimation));
		levels.GetComponent<UIScrollView>().canMoveHorizontally = true;
		var buttons = new GameObject[20];
		for (int i = 0; i < buttons.Length; i++) {
			buttons[i] = Add("" + (i + 1), levels, 0.6f * i - 0.9f, 0f, typeof(LevelSelectionListener));
			foreach (var part in new[] { "Lock", "Circle", "Icon", "Number", "Star1", "Star2", "Star3" })
				Add(part, buttons[i], 0f, 0f).SetActive(part == "Lock");
		}
		root.GetComponent<LevelManager>().lockArray = buttons;
		Add("BackButton", root, -2f, -0.8f, typeof(LevelSelectionListener), typeof(LevelAnimation));
		Add("NextButton", root, 1.2f, -0.8f, typeof(LevelSelectionListener));
		Add("Panel", root, 0f, 1.2f, typeof(LevelAnimation));
		return root;
	}

	static GameObject LoadingScreen() {
		var go = Add("Loading", null, 0f, 0f, typeof(Loading));
		var loading = go.GetComponent<Loading>();
		loading.loadingIconCircle = Add("LoadingIcon", go, 0f, 0f).transform;
		loading.loadingBar = Add("LoadingBar", go, 0f, -0.5f, typeof(UISprite)).GetComponent<UISprite>();
		loading.loadingProgress = Add("LoadingProgress", go, 0f, -0.7f, typeof(UILabel)).GetComponent<UILabel>();
		return go;
	}

	static GameObject Bus(string name) {
		var bus = Add(name, null, 0f, 0f, typeof(Rigidbody), typeof(CarControl));
		bus.tag = "Player";
		foreach (var side in new[] { "LeftLight", "RightLight" }) {
			var light = Add(side, bus, 0f, 1f, typeof(Light));
			light.tag = side;
			light.GetComponent<Light>().enabled = false;
		}
		return bus;
	}

	// Scene 1, a level: the bus comes from GameManager, the level's prefab from its level number.
	static void Level() {
		Add("GameManager", null, 0f, 0f, typeof(GameManager));
		var camera = Add("Main Camera", null, 0f, 10f, typeof(CameraManager));
		camera.tag = "MainCamera";
		var views = new[] { Add("CameraView1", null, 0f, 10f).transform, Add("CameraView2", null, 0f, 40f).transform };
		views[1].eulerAngles = new Vector3(90f, 0f, 0f);
		camera.GetComponent<CameraManager>().views = views;
		Add("PauseButton", null, 1.2f, 0.8f, typeof(HudMenuListener));
		Add("CameraButton", null, 0.9f, 0.8f, typeof(HudMenuListener));
		Add("Accel", null, 1.2f, -0.8f, typeof(InputControls));
		Add("Brake", null, 0.9f, -0.8f, typeof(InputControls));
		Art(Add("GearButton", null, -1.2f, -0.8f, typeof(InputControls), typeof(UIImageButton)), "gearup");
		Add("CarMain", null, 0f, 0f, typeof(CarMain));
		Add("AdsManager", null, 0f, 0f, typeof(AdsManager)).tag = "AdsManager";
	}
}
