/*
 * These xUnit tests drive the built scene through messages and check the effects. Each test's
 * constructor sends console output to that test's own log and reloads the scene, so the scene
 * objects start fresh. Statics such as Lamp.lamp, VictoryPoint.victory and the PlayerPrefs values
 * carry over from one test to the next.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class Tests {
	StringWriter log = new StringWriter ();
	Collider2D player;

	public Tests () {
		Console.SetOut (log);
		Scene.Load ();
		player = Scene.player.GetComponent<Collider2D> ();
	}

	[Fact]
	public void BloodGivesThePlayerEnergy () {
		// A collider on an untagged object must not use up the blood.
		Scene.blood.SendMessage ("OnTriggerEnter2D", new GameObject ("Stone").AddComponent<Collider2D> ());
		Assert.Equal (0, PlayerControl.instancePlayer.energy);
		Assert.Contains (Scene.blood, GameObject.scene);
		Scene.blood.SendMessage ("OnTriggerEnter2D", player);
		Assert.Equal (1, PlayerControl.instancePlayer.energy);
		Assert.DoesNotContain (Scene.blood, GameObject.scene);
		// Last finds the effect because the pool's spawn appends a new object to the scene after
		// the blood was removed.
		var effect = GameObject.scene.Last ();
		Assert.Equal ("BloodEffect", effect.name);
		Assert.Equal (Scene.blood.transform.position, effect.transform.position);
	}

	[Fact]
	public void DoorOpensFromThreeLamps () {
		var anim = Scene.door.GetComponent<Animator> ();
		// Victory is cleared first, so the True check below proves that this trigger set it.
		VictoryPoint.victory = false;
		DoorHandle.instance.Opening ();
		Lamp.lamp = 2;
		Scene.door.SendMessage ("OnTriggerEnter2D", player);
		Assert.False (anim.GetBool ("Open"));
		Assert.True (VictoryPoint.victory);
		Lamp.lamp = 3;
		Scene.door.SendMessage ("OnTriggerEnter2D", player);
		Assert.True (anim.GetBool ("Open"));
	}

	[Fact]
	public void DemoClickLogs () {
		new Demo ().Click ();
		Assert.Contains ("Click", log.ToString ());
	}

	[Fact]
	public void ConfigOffersTheUpdate () {
		// The ERROR text and the OP1 value both come from the constructor's Load, which ran before
		// any server was started in this test.
		Assert.Contains ("ERROR", log.ToString ());
		Assert.Equal ("1", PlayerPrefs.GetString ("OP1"));
		Assert.False (LoadJSON.isConnected);
		// The relative path reaches the stubs folder from the test's working directory.
		ConfigHosts.Serve ("../../../../stubs/loaddata.json", 8751);
		Scene.loader.SendMessage ("Start");
		Assert.Equal ("app1", PlayerPrefs.GetString ("AppIDAdmobAndroid"));
		var dialog = Scene.dialog.GetComponent<TweenScale> ();
		Assert.Equal (dialog.to, dialog.value);
		var loader = Scene.loader.GetComponent<LoadJSON> ();
		loader.UpdateButton ();
		Assert.Contains ("OpenURL http://store.example/game", log.ToString ());
		loader.CancelButton ();
		Assert.Equal (dialog.from, dialog.value);
		Assert.False (LoadJSON.isConnected);
	}
}
