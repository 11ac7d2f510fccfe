using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Level select scene controller.
/// </summary>
public class NavigationLevel : MonoBehaviour {

	public static NavigationLevel instance;

	void Awake() {
		instance = this;
	}

	public void LoadGameScene() {
		SceneManager.LoadScene ("Game");
	}

}
