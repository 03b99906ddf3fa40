/*
 * Drives the vehicle picker through the host, checking the saved key and the vehicle sprite the
 * later scenes show.
 */
using UnityEngine;
using Xunit;

public class SelectionTests : HostTest {
	[Theory]
	[InlineData ("Copter1", "1", "copter")]
	[InlineData ("Copter2", "2", "bus")]
	public void TheVehicleTappedIsSavedAndWashed (string vehicle, string saved, string sprite) {
		Play ("tap btnPlay");
		// The holder's AudioSource prints its object's name, and the wash scene loads when the
		// tapped frame ends.
		Assert.Equal (new[] { "sound Selectionroom", "level CopterWash" }, Play ("tap " + vehicle));
		Assert.Equal (saved, PlayerPrefs.GetString ("Copter"));
		Assert.Equal (sprite, GameObject.Find ("Copter").GetComponent<SpriteRenderer> ().sprite.name);
	}

	[Fact]
	public void ATapOnNoVehicleChangesNothing () {
		Play ("tap btnPlay");
		// Point (0, 2.5) is above both vehicles, whose colliders span y -1 to 1, so nothing is
		// hit.
		Assert.Empty (Play ("tap 0 2.5"));
		Assert.Empty (PlayerPrefs.saved);
		Assert.NotNull (GameObject.Find ("Copter1"));
	}

	[Fact]
	public void ShineAndLogoShowTheBusToo () {
		PlayerPrefs.SetString ("Copter", "2");
		Play ("load CopterShine");
		Assert.Equal ("bus", GameObject.Find ("Copter").GetComponent<SpriteRenderer> ().sprite.name);
		Play ("load CopterLogo");
		Assert.Equal ("bus", GameObject.Find ("Copter").GetComponent<SpriteRenderer> ().sprite.name);
	}
}
