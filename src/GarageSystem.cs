using UnityEngine;

/// <summary>
/// Holds the garage's vehicles; the one shown is the active one.
/// </summary>
public class GarageSystem : MonoBehaviour {

	public GameObject[] vehicles;

	public int GetCurrentlyActiveVehicle() {
		return System.Array.FindIndex (vehicles, vehicle => vehicle.activeSelf);
	}

}
