// Plays the engine's part: builds the scenes, sends their messages and a player's input.
using System;
using UnityEngine;
using UnityEngine.UI;

// Scenes.Garage gives a garage whose first vehicle is the active one, and the stub's SendMessage
// finds Start by reflection and calls it on each component of the object that declares it.
NavigationGarage garage = Scenes.Garage ();
garage.gameObject.SendMessage ("Start");
// Rotate reads GetAxis("Mouse X") as -1.5 and turns vehicle 0 by -(-1.5) * 10 = 15 degrees about
// y, which is the angle printed on the next line.
Input.mouseX = -1.5f;
garage.GetComponent<TouchArea> ().Touching ();
Console.WriteLine ($"Loading screen {garage.loadingScreen.activeSelf}, vehicle turned {garage.GarageSystem.vehicles[0].transform.eulerAngles.y} degrees");
garage.MoreGames ();
garage.Play ();
Console.WriteLine ("Loading screen " + garage.loadingScreen.activeSelf);

// With level 0 completed, and a level below 0 counting as completed, the tests expect levels 0 and
// 1 to be open and level 2 to be locked.
PlayerPrefs.SetInt ("LevelCompleted0", 1);
LevelSelection selection = Scenes.LevelSelect ();
// Awake goes before Start, and in it NavigationLevel sets its static instance.
selection.gameObject.SendMessage ("Awake");
selection.gameObject.SendMessage ("Start");
foreach (Button level in selection.levels) {
	Console.WriteLine ($"Level open {level.interactable}, unlocked sprite {level.GetComponent<Image> ().sprite == selection.levelUnlocked}");
}
// A press frame sets both button flags, each drag frame keeps the button held and moves -0.5 on x,
// and a release frame clears both so the map can glide.
foreach (string frame in new[] { "press", "drag", "drag", "release", "release" }) {
	Input.mouseButtonDown = frame == "press";
	Input.mouseButton = frame != "release";
	Input.mouseX = frame == "drag" ? -0.5f : 0;
	selection.gameObject.SendMessage ("Update");
	Console.WriteLine ($"Map after {frame}: x {selection.GetComponent<DragImage> ().map.rectTransform.anchoredPosition.x}");
}
Console.WriteLine ("Tap locked level 2, then open level 1");
// The tests expect the locked level 2 to save and log nothing, and level 1 to save SelectedLevel 1
// and load the Game scene.
selection.ClickLevel (2);
selection.ClickLevel (1);

AudioSource music = Scenes.MenuMusic ();
music.gameObject.AddComponent<SoundSystem> ().gameObject.SendMessage ("Start");
SoundSystem.DisableSound ();
Console.Write ($"Listener paused {AudioListener.pause}, ");
SoundSystem.EnableSound ();
// The tests expect StopMenuSound to stop every AudioSource that carries a MenuSound and to save
// GamePlayed as 1.
SoundSystem.StopMenuSound ();
Console.WriteLine ($"then {AudioListener.pause}; music playing {music.isPlaying}");

// The scenes' objects, as the editor sets them up; the tests use them too.
public static class Scenes {

	/// <summary>
	/// Vehicle 1 starts inactive, so GetCurrentlyActiveVehicle gives 0, and only vehicle 0 carries
	/// the RotateObject that TouchArea turns.
	/// </summary>
	public static NavigationGarage Garage() {
		NavigationGarage garage = new GameObject ().AddComponent<NavigationGarage> ();
		garage.loadingScreen = new GameObject ();
		garage.GarageSystem = garage.gameObject.AddComponent<GarageSystem> ();
		garage.GarageSystem.vehicles = new[] { new GameObject (), new GameObject () };
		garage.GarageSystem.vehicles[1].SetActive (false);
		garage.gameObject.AddComponent<TouchArea> ().RotateInterface = garage.GarageSystem.vehicles[0].AddComponent<RotateObject> ();
		return garage;
	}

	/// <summary>
	/// The three buttons each carry an Image for the locked or unlocked sprite, and the dragged map
	/// is an Image on an object of its own.
	/// </summary>
	public static LevelSelection LevelSelect() {
		LevelSelection selection = new GameObject ().AddComponent<LevelSelection> ();
		selection.gameObject.AddComponent<NavigationLevel> ();
		selection.gameObject.AddComponent<DragImage> ().map = new GameObject ().AddComponent<Image> ();
		selection.levelUnlocked = new Sprite ();
		selection.levelLocked = new Sprite ();
		selection.levels = new Button[3];
		for (int i = 0; i < 3; i++) {
			selection.levels[i] = new GameObject ().AddComponent<Button> ();
			selection.levels[i].gameObject.AddComponent<Image> ();
		}
		return selection;
	}

	/// <summary>
	/// MenuSound marks the same object as the AudioSource, which is how the music is found and
	/// stopped.
	/// </summary>
	public static AudioSource MenuMusic() {
		AudioSource music = new GameObject ().AddComponent<AudioSource> ();
		music.gameObject.AddComponent<MenuSound> ();
		return music;
	}

}
