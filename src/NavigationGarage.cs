/*
 * Runs the garage screen: it hides the loading overlay and reports the garage opened on start,
 * returns to the menu on Escape, and goes to level selection only with an unlocked vehicle.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class NavigationGarage : MonoBehaviour {

	public GarageSystem GarageSystem;
	public GameObject loadingScreen;

	void Start() {
		loadingScreen.SetActive (false);
		BreakInterface.GarageOpened ();
	}
	
	void Update() {

		if (Input.GetKeyDown(KeyCode.Escape)){
			Back();
		}
	}

	private void ShowLoadingScreen() {
		loadingScreen.SetActive (true);
	}

	public void Play() {

		if (SaveSystem.IsVehicleUnlocked( GarageSystem.GetCurrentlyActiveVehicle() ) ) {
			SaveSystem.SetSelectedVehicle ( GarageSystem.GetCurrentlyActiveVehicle() );
			ShowLoadingScreen ();
			// GarageClosed is reported only on this path; Back leaves without it.
			BreakInterface.GarageClosed ();

			SceneManager.LoadScene ("LevelSelect");
		} else {
			// the vehicle is locked
		}

	}

	public void Back() {
		ShowLoadingScreen ();
		SceneManager.LoadScene ("Menu");
	}

	public void MoreGames() {
		AndroidCaller.NativeCall.Call("moregames");
	}

}
