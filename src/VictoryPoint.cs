/*
 * Sets the static victory flag when a Player-tagged collider enters; nothing here clears it again.
 */
using UnityEngine;

public class VictoryPoint : MonoBehaviour {

	public static bool victory;

	public virtual void OnTriggerEnter2D (Collider2D coll) {
		if (coll.gameObject.tag == TagPlayerByLevel.GetTagPlayer ()) {
			victory = true;
		}
	}
}
