/*
 * Trigger pickup: when the level's player touches it, the player gains energy, the pickup is
 * removed and an effect spawns.
 */
using UnityEngine;

public class BloodHandle : MonoBehaviour {

	public GameObject effect;

	void OnTriggerEnter2D (Collider2D other) {
		if (other.gameObject.tag == TagPlayerByLevel.GetTagPlayer ()) {
			PlayerControl.instancePlayer.EnergyPlayer ();
			Destroy (gameObject);
			// Destroy is deferred to frame end, so this position is still valid here.
			PathologicalGames.PoolManager.Pools ["Items"].Spawn (effect.transform, transform.position, Quaternion.identity);
		}
	}
}
