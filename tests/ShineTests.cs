/*
 * Plays the shine and logo scenes through host commands and checks what is shown, saved and heard;
 * one test builds a Roller by hand to check trigger contacts.
 */
using UnityEngine;
using Xunit;

public class ShineTests : HostTest {
	/// <summary>
	/// Shiner is a prefab taken out of the scene, so Shiner(Clone) can only be found once tapping
	/// btnShiner has made a copy.
	/// </summary>
	private static readonly string[] pickUpShiner = { "load CopterShine", "tap btnShiner", "tap Shiner(Clone)" };

	[Fact]
	public void FourStarsShowNextAndPutTheShinerAwayThenAFireworkAndNextLoadsTheLogos () {
		Play (pickUpShiner);
		Play ("move star1", "move star2", "move star3", "move star4");
		GameObject shiner = GameObject.Find ("Shiner(Clone)");
		Assert.True (Shown ("btnNext"));
		Assert.False (shiner.renderer.enabled);
		Assert.False (shiner.GetComponent<AudioSource> ().isPlaying);
		Play ("frames 60");
		Assert.Equal (1, Count ("firework(Clone)"));
		Assert.Equal (new[] { "btnNext", "sound btnNext", "level CopterLogo" }, Play ("tap btnNext"));
	}

	[Fact]
	public void ALitStarTouchedAgainDoesNotCount () {
		Play (pickUpShiner);
		// Four touches but only three distinct stars, so Next stays hidden.
		Play ("move star1", "move star2", "move star3", "move star1", "frames 5");
		Assert.False (Shown ("btnNext"));
	}

	[Fact]
	public void TheLastLogoTappedIsSavedAndShownAloneAndNextLoadsGameover () {
		Play ("load CopterLogo", "tap logo3", "tap logo5");
		Assert.Equal ("5", PlayerPrefs.GetString ("Logo"));
		for (int logo = 1; logo <= 6; logo++) {
				Assert.Equal (logo == 5, Shown ("logo" + logo));
		}
		Assert.True (Shown ("btnNext"));
		// The Gameover scene's interstitial lines follow, so only the first two lines are
		// compared.
		Assert.Equal (new[] { "sound btnNext", "level Gameover" }, Play ("tap btnNext") [..2]);
	}

	[Fact]
	public void RollerShowsWhatItTouches () {
		GameObject roller = new GameObject ("roller");
		roller.AddComponent<Collider2D> ();
		roller.AddComponent<Roller> ();
		GameObject stain = new GameObject ("stain");
		stain.transform.position = new Vector3 (3, 0, 0);
		stain.AddComponent<SpriteRenderer> ().enabled = false;
		stain.AddComponent<Collider2D> ();
		// The 1x1 roller at the origin misses the stain at x 3, and misses btnPlay because their y
		// gap of 1.5 is not under the summed half-heights of 1.
		Play ("frames 1");
		Assert.False (stain.renderer.enabled);
		roller.transform.position = stain.transform.position;
		Assert.Equal (new[] { "stain" }, Play ("frames 1"));
		Assert.True (stain.renderer.enabled);
	}
}
