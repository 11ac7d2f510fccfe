using UnityEngine;

/// <summary>
/// The player's progress, kept in PlayerPrefs; 1 is completed or unlocked. A level below 0 counts as
/// completed, so the first level is always open; the first vehicle is always unlocked.
/// </summary>
public static class SaveSystem {

	public static bool GetLevelCompleted(int level) {
		return level < 0 || PlayerPrefs.GetInt ("LevelCompleted" + level) == 1;
	}

	public static void SetSelectedLevel(int level) {
		PlayerPrefs.SetInt ("SelectedLevel", level);
	}

	public static bool IsVehicleUnlocked(int vehicle) {
		return vehicle == 0 || PlayerPrefs.GetInt ("VehicleUnlocked" + vehicle) == 1;
	}

	public static void SetSelectedVehicle(int vehicle) {
		PlayerPrefs.SetInt ("SelectedVehicle", vehicle);
	}

	public static void SetGamePlayed(int played) {
		PlayerPrefs.SetInt ("GamePlayed", played);
	}

}
