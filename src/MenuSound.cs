using UnityEngine;

/// <summary>
/// Marks an object whose AudioSource plays the menu music.
/// </summary>
public class MenuSound : MonoBehaviour {
}
