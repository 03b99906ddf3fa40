/*
 * Checks the Play button, the host's replies to bad input and that the Gameover interstitial opens
 * once.
 */
using UnityEngine;
using Xunit;

public class TitleTests : HostTest {
	[Fact]
	public void PlayIsPressedWithItsSoundAndLoadsTheSelection () {
		GameObject pressed = GameObject.Find ("play-pressed");
		// World (3, 2) is outside btnPlay's rectangle, x -1 to 1 and y -2 to -1, so nothing
		// prints.
		Assert.Empty (Play ("tap 3 2"));
		Assert.False (pressed.renderer.enabled);

		string[] output = Play ("tap btnPlay");
		Assert.True (pressed.renderer.enabled);
		Assert.Equal (new[] { "sound MainScreen", "level CopterSelection" }, output);
	}

	[Fact]
	public void UnknownCommandsAndNamesAreSaidAndTheRunGoesOn () {
		// A failed tap runs no frame, and the commands after it still run.
		Assert.Equal (new[] { "unknown command: fly", "unknown object: nowhere", "sound MainScreen" },
				Play ("fly", "tap nowhere", "tap btnPlay") [..3]);
	}

	[Fact]
	public void GameoverShowsTheInterstitialOnce () {
		Assert.Equal (new[] { "level Gameover", "HandleInterstitialLoaded event received.", "HandleInterstitialOpened event received" },
				Play ("load Gameover"));
		Assert.Empty (Play ("frames 10"));
	}
}
