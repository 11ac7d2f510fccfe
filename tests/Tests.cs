/*
 * xUnit tests build the scenes with Scenes and drive them through the static Input, PlayerPrefs,
 * AudioListener and SceneManager.loadedScene. Each test gets a fresh instance whose constructor
 * sends Console output to its own StringWriter, so Debug.Log lines and activity calls are asserted
 * as text. Parallel runs are switched off because all of this state is static and shared, and
 * PlayerPrefs values set by one test stay for the tests after it.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class Tests {

	StringWriter log = new StringWriter ();

	public Tests() {
		Console.SetOut (log);
	}

	static NavigationGarage StartedGarage() {
		NavigationGarage garage = Scenes.Garage ();
		garage.gameObject.SendMessage ("Start");
		return garage;
	}

	[Fact]
	public void LevelSelectOpensLevelsOneByOne() {
		PlayerPrefs.SetInt ("LevelCompleted0", 1);
		LevelSelection selection = Scenes.LevelSelect ();
		selection.gameObject.SendMessage ("Start");
		Sprite open = selection.levelUnlocked, locked = selection.levelLocked;
		// Tuples of each button's interactable flag and sprite are compared in order, so levels 0
		// and 1 must be open and level 2 locked.
		Assert.Equal (new[] { (true, open), (true, open), (false, locked) }, Array.ConvertAll (selection.levels, level => (level.interactable, level.GetComponent<Image> ().sprite)));
	}

	[Fact]
	public void ClickLevelLoadsOnlyAnOpenLevel() {
		PlayerPrefs.SetInt ("LevelCompleted0", 1);
		LevelSelection selection = Scenes.LevelSelect ();
		selection.gameObject.SendMessage ("Awake");
		selection.ClickLevel (2);
		// GetInt gives 0 for a key that was never set, and the empty log shows that tapping a
		// locked level saved nothing and loaded no scene.
		Assert.Equal ((0, ""), (PlayerPrefs.GetInt ("SelectedLevel"), log.ToString ()));
		selection.ClickLevel (1);
		Assert.Equal ((1, "Game"), (PlayerPrefs.GetInt ("SelectedLevel"), SceneManager.loadedScene));
	}

	[Fact]
	public void MapFollowsDragGlidesAndStopsAtBound() {
		DragImage drag = Scenes.LevelSelect ().GetComponent<DragImage> ();
		Input.mouseButtonDown = Input.mouseButton = true;
		drag.gameObject.SendMessage ("Update");
		Input.mouseButtonDown = false;
		Input.mouseX = -0.5f;
		drag.gameObject.SendMessage ("Update");
		// One press frame and then one drag frame at -0.5 are expected to move the map to x -10.
		Assert.Equal (-10, drag.map.rectTransform.anchoredPosition.x);
		Input.mouseButton = false;
		for (int frame = 0; frame < 100; frame++) {
			drag.gameObject.SendMessage ("Update");
		}
		// With the button released, 100 Update frames of gliding are expected to end exactly at
		// the bound of x -800, with y left at 0.
		Assert.Equal ((-800, 0), (drag.map.rectTransform.anchoredPosition.x, drag.map.rectTransform.anchoredPosition.y));
	}

	[Fact]
	public void GarageOpensAndTellsTheActivity() {
		Assert.False (StartedGarage ().loadingScreen.activeSelf);
		Assert.Equal ("Activity: garageopened()\n", log.ToString ());
	}

	[Fact]
	public void PlayGoesOnOnlyWithAnUnlockedVehicle() {
		NavigationGarage garage = StartedGarage ();
		// This makes the locked vehicle 1 the current one, so the first Play must save no vehicle
		// and leave the loading screen off.
		garage.GarageSystem.vehicles[0].SetActive (false);
		garage.GarageSystem.vehicles[1].SetActive (true);
		garage.Play ();
		Assert.Equal ((0, false), (PlayerPrefs.GetInt ("SelectedVehicle"), garage.loadingScreen.activeSelf));
		PlayerPrefs.SetInt ("VehicleUnlocked1", 1);
		garage.Play ();
		Assert.Equal ((1, true), (PlayerPrefs.GetInt ("SelectedVehicle"), garage.loadingScreen.activeSelf));
		// Only the second Play closes the garage for the activity and loads LevelSelect.
		Assert.EndsWith ("garageopened()\nActivity: garageclosed()\nScene loaded: LevelSelect\n", log.ToString ());
	}

	[Fact]
	public void EscapeGoesBackToTheMenu() {
		NavigationGarage garage = StartedGarage ();
		Input.keyDown = KeyCode.Escape;
		garage.gameObject.SendMessage ("Update");
		Assert.Equal ((true, "Menu"), (garage.loadingScreen.activeSelf, SceneManager.loadedScene));
	}

	[Fact]
	public void ActivityHearsMoreGamesAndAnArgument() {
		Scenes.Garage ().MoreGames ();
		AndroidCaller.NativeCall.CallArg ("share", "level 3");
		Assert.Equal ("Activity: moregames()\nActivity: share(level 3)\n", log.ToString ());
	}

	[Fact]
	public void TouchTurnsTheVehicle() {
		NavigationGarage garage = Scenes.Garage ();
		Input.mouseX = -1.5f;
		garage.GetComponent<TouchArea> ().Touching ();
		// 15 comes from -(-1.5) times RotateObject's speed of 10.
		Assert.Equal (15, garage.GarageSystem.vehicles[0].transform.eulerAngles.y);
	}

	[Fact]
	public void SoundTurnsOnAndOff() {
		// Setting pause to true first is what lets the next assertion show that Start unpaused the
		// listener.
		AudioListener.pause = true;
		new GameObject ().AddComponent<SoundSystem> ().gameObject.SendMessage ("Start");
		Assert.False (AudioListener.pause);
		SoundSystem.DisableSound ();
		Assert.True (AudioListener.pause);
		SoundSystem.EnableSound ();
		Assert.False (AudioListener.pause);
	}

	[Fact]
	public void StopMenuSoundStopsEveryMusicAndLogsOneWithout() {
		AudioSource[] music = { Scenes.MenuMusic (), Scenes.MenuMusic () };
		SoundSystem.StopMenuSound ();
		Assert.Equal ((false, false, 1), (music[0].isPlaying, music[1].isPlaying, PlayerPrefs.GetInt ("GamePlayed")));
		new GameObject ().AddComponent<MenuSound> ();
		SoundSystem.StopMenuSound ();
		// The MenuSound added before the second call has no AudioSource on its object, and that is
		// the case expected to log the error line.
		Assert.Equal ("Error destroying menu sound object(s)\n", log.ToString ());
	}

}
