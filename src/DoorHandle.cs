/*
 * Victory point with a door: after the base trigger handling, each trigger entry opens the door if
 * Lamp.lamp is 3 or more, else closes it.
 */
using UnityEngine;

public class DoorHandle : VictoryPoint {
	Animator anim;

	public static DoorHandle instance;

	void Start () {
		anim = GetComponent<Animator> ();
		// Whichever door runs Start last becomes the static instance.
		instance = this;
	}


	public void Opening(){
		anim.SetBool ("Open", true);
	}

	public void Close(){
		anim.SetBool ("Open", false);
	}

	public override void OnTriggerEnter2D (Collider2D coll) {
		base.OnTriggerEnter2D (coll);
		if (Lamp.lamp < 3) {
			Close ();

		} else {
			Opening ();
		}
	}
}
