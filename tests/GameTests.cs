using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class GameTests : EngineTest {
	[Fact]
	public void IntroTypesItsCaptionsTakesTheNextShotAtFrame300AndSkipHandsOver () {
		Game game = new Game();
		Frames(5);
		Assert.False(game.player.activeSelf);
		Assert.True(game.camera0.enabled);
		// Five frames into the intro, the player is hidden, the intro camera is on and the caption
		// has been typed up to its first letter.
		Assert.Equal("D", game.captions[0].text);
		Frames(294);
		Assert.Equal("December 5th, 2014...", game.captions[0].text);
		Near(new Vector3(0, 0, 0), game.camera0.transform.position);
		Frames(6);
		Near(new Vector3(10.26f, 9.14f, 3.0f), game.camera0.transform.position);
		// The shot looks along yaw 260.75, panned 0.74 degrees since.
		Near(new Vector3(-0.9848f, 0, -0.1735f), game.camera0.transform.forward);
		Assert.Equal("3", game.captions[1].text);
		
		game.intro.skip = true;
		Frames(1);
		Assert.True(game.player.activeSelf);
		Assert.True(game.tutorial.gameObject.activeSelf);
		// A destroyed object compares equal to null, so this shows that the skip destroyed the
		// intro.
		Assert.True(game.intro == null);
	}
	
	[Fact]
	public void TutorialRunsFromItsFirstTextToTheMainMenu () {
		List<string> shown = new List<string>();
		Game.Play(shown.Add);
		// The mark text appears twice because Game.Frame keys what it has shown on the shared step
		// together with the text, so the same text at a new step is shown again.
		Assert.Equal(new[] {
			"December 5th, 2014...", "3 months after the plague.", "- Warehouse, Los Angeles.",
			"Move your player", "Move to look around", "Pick up some ammo.", "Good! You`re doing fine!",
			"Now, fire some rounds!", "We could use a minimap..", "Move to the yellow mark.", "Move to the yellow mark.",
			"I sense a zombie near...", "A Zombie! Shoot him!", "Yeah! Piece of cake!",
		}, shown);
		// Six rounds moved the fire step on, one more hit the zombie.
		Assert.Equal(7, FPS_Weapons.GetCurrentWeapon().bulletsShotted);
		Assert.Equal(1, PlayerPrefs.GetInt("MISSION_2"));
		Assert.Equal("LoadingMainMenu", Application.loadedLevelName);
	}
	
	[Fact]
	public void ShootCountsEachRoundAndHandsAHitToTheImpactAndTheParticles () {
		Game game = new Game();
		Frames(1);
		FPS_Weapons weapon = FPS_Weapons.GetCurrentWeapon();
		Assert.Same(game.player.GetComponent<FPS_Weapons>(), weapon);
		
		weapon.transform.rotation = Quaternion.LookRotation(new Vector3(0, 0, -1));
		weapon.Shoot();
		// The player stands at the origin facing -z, and the target, radius 1, is centred at z
		// -10, so the ray enters it at z -9.
		Near(new Vector3(0, 0, -9), GameObject.Find("Splinters").transform.position);
		Assert.Same(game.target.transform, GameObject.Find("Hole").transform.parent);
		Near(new Vector3(0, 0, -9), GameObject.Find("Sparks(Clone)").transform.position);
		
		// Facing away, the round misses but is counted.
		weapon.transform.rotation = Quaternion.identity;
		// Identity faces +z, where the only sphere is the trigger of waypoint 0, which the raycast
		// skips.
		weapon.Shoot();
		Assert.Equal(2, weapon.bulletsShotted);
	}
}
