/*
 * Shows each level button as unlocked and clickable only when the level before it is saved as
 * completed, and a click loads the game only under the same check.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSelection : MonoBehaviour {

	[Header("Level Sprites Locked/Unlocked")]
	public Sprite levelUnlocked;
	public Sprite levelLocked;

	[Header("Level Objects")]
	public Button[] levels;
	int i;

	void Start() {
		CheckLevels();
	}

	void Update() {
	}

	void CheckLevels() {
		i = 0;

		foreach(Button level in levels) { 

			// Button index 0 asks about level -1, so whether the first level opens depends on what
			// SaveSystem returns for -1.
			if (SaveSystem.GetLevelCompleted (i - 1) ) {
				levels[i].GetComponent<Image> ().sprite = levelUnlocked;
				levels[i].interactable = true;
			} else {
				levels[i].GetComponent<Image>().sprite = levelLocked;
				levels[i].interactable = false;
			}

			i++;
		}
	}

	public void ClickLevel (int i) {
		if ( SaveSystem.GetLevelCompleted (i - 1) ) {
			SaveSystem.SetSelectedLevel (i);
			NavigationLevel.instance.LoadGameScene ();
		} else {
			// does nothing
		}
	}

}
