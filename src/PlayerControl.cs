/*
 * Counts the player's energy; each Awake makes the newest player the static instance.
 */
using UnityEngine;

public class PlayerControl : MonoBehaviour {

	public static PlayerControl instancePlayer;
	public int energy;

	void Awake () {
		instancePlayer = this;
	}

	public void EnergyPlayer () {
		energy++;
	}
}
