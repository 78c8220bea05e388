// The start: does the engine's part, builds the scene and sends the engine's messages.
using System;
using PathologicalGames;
using UnityEngine;

// Builds the scene, then drives it the way the engine would. The player's collider is sent into
// the blood trigger and then the door trigger, and one line reports the energy, the door's Open
// flag and whether the update dialog's scale tween reached its end. The config server starts
// before Load because Load sends Start to the loader.
ConfigHosts.Serve ("stubs/loaddata.json", 8750);
Scene.Load ();
var player = Scene.player.GetComponent<Collider2D> ();
Scene.blood.SendMessage ("OnTriggerEnter2D", player);
// Three lamps are needed here, since the door tests leave Open false with two lamps and set it
// true with three.
Lamp.lamp = 3;
Scene.door.SendMessage ("OnTriggerEnter2D", player);
var dialog = Scene.dialog.GetComponent<TweenScale> ();
Console.WriteLine ($"energy {PlayerControl.instancePlayer.energy}, door open {Scene.door.GetComponent<Animator> ().GetBool ("Open")}, update dialog shown {dialog.value.Equals (dialog.to)}");
Scene.loader.GetComponent<LoadJSON> ().UpdateButton ();
new Demo ().Click ();

public static class Scene {
	public static GameObject player, blood, door, dialog, loader;

	public static void Load () {
		// The scene is cleared first, so repeated loads, such as one per test, never keep objects
		// from an earlier load.
		GameObject.scene.Clear ();
		player = new GameObject ("Player") { tag = "Player" };
		player.AddComponent<PlayerControl> ();
		player.AddComponent<Collider2D> ();
		PoolManager.Pools ["Items"] = new SpawnPool ();
		blood = new GameObject ("Blood");
		blood.transform.position = new Vector3 (2, 1, 0);
		blood.AddComponent<BloodHandle> ().effect = new GameObject ("BloodEffect");
		door = new GameObject ("Door");
		door.AddComponent<Animator> ();
		door.AddComponent<DoorHandle> ();
		dialog = new GameObject ("DialogUpdate");
		dialog.AddComponent<TweenScale> ().to = new Vector3 (1, 1, 1);
		dialog.AddComponent<TweenRotation> ();
		loader = new GameObject ("LoadJSON");
		loader.AddComponent<LoadJSON> ();
		// Start is sent by hand because AddComponent calls only Awake, and the loader's Start
		// depends on the server started above.
		door.SendMessage ("Start");
		loader.SendMessage ("Start");
	}
}
