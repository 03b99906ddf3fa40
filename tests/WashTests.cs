/*
 * Walks the wash scene one tool step at a time through host commands, each test replaying the
 * steps it needs from a fresh title scene, and checks which stage, hint and tool objects remain.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class WashTests : HostTest {
	/// <summary>
	/// The wash, a tool a step: duster, shampoo, sponge, shower, towel.
	/// </summary>
	private static readonly string[][] steps = {
		new[] { "load CopterWash", "tap btn-blower" }.Concat (Rub ("tdirt1", "dropfall-pos", 5)).Concat (Rub ("tdirt2", "dropfall-pos", 5)).ToArray (),
		new[] { "tap btn-soap", "move shampoo-pos", "frames 100" },
		new[] { "tap btnSpongAnim" }.Concat (Rub ("1", "4 2", 10)).ToArray (),
		new[] { "tap btn-shower", "tap shower(Clone)", "frames 320" },
		new[] { "tap btn-towel" }.Concat (Rub ("water", "4 2", 5)).ToArray (),
	};

	/// <summary>
	/// Replays steps 0 to last in order; for example WashTo (3) runs duster, shampoo, sponge and
	/// shower.
	/// </summary>
	private static void WashTo (int last) {
		for (int step = 0; step <= last; step++) {
				Play (steps [step]);
		}
	}

	[Fact]
	public void DusterClearsBothTyresAndShowsTheSoapHint () {
		WashTo (0);
		Assert.Null (GameObject.Find ("tdirt1"));
		Assert.Null (GameObject.Find ("tdirt2"));
		Assert.True (Shown ("soapAnim"));
		Assert.Equal (0, Count ("duster(Clone)"));
	}

	[Fact]
	public void DockedShampooDropsTenBubblesAndShowsTheSpongeButton () {
		WashTo (1);
		Assert.Equal (10, Count ("bubble(Clone)"));
		Assert.True (Shown ("btnSpongAnim"));
		// Tools are prefabs, so their copies are named NAME(Clone), and a count of 0 means the
		// copy was destroyed.
		Assert.Equal (0, Count ("shampoo(Clone)"));
	}

	[Fact]
	public void SpongeStepsThroughTheStagesAndClearsTheMud () {
		WashTo (1);
		Assert.Equal (new[] { "sound Washroom" }, Play ("tap btnSpongAnim"));
		Play ("frames 1");
		Assert.True (Shown ("1"));
		// Stage 1 is the only stage with a collider; three rubs over it move the shown stage from
		// 1 to 4.
		Play (Rub ("1", "4 2", 3));
		Assert.True (Shown ("4"));
		Assert.False (Shown ("3"));
		Play (Rub ("1", "4 2", 7));
		Assert.True (Shown ("10"));
		Assert.False (Shown ("mud"));
		Assert.True (Shown ("showerAnim"));
		Assert.Equal (0, Count ("sponge(Clone)"));
	}

	[Fact]
	public void ShowerBringsTheStageBackToOneAndDropsOnTheFloorAreRemoved () {
		WashTo (3);
		Assert.True (Shown ("1"));
		Assert.False (Shown ("10"));
		Assert.True (Shown ("towelAnim"));
		Assert.True (Shown ("water"));
		Assert.Equal (0, Count ("shower(Clone)"));
		// Drops fall under gravity, and the test expects none left after 60 frames, 1.2 seconds at
		// 0.02 each.
		Play ("frames 60");
		Assert.Equal (0, Count ("drop(Clone)"));
	}

	[Fact]
	public void TowelShowsNextThenAFireworkWithItsSoundOnceAndNextLoadsTheShine () {
		WashTo (3);
		string[] output = Play (steps [4]).Concat (Play ("frames 120")).ToArray ();
		Assert.True (Shown ("btnNext"));
		// The towel's selection sound, then the first firework's.
		Assert.Equal (2, output.Count (line => line == "sound Washroom"));
		Assert.Equal (3, Count ("firework(Clone)"));
		Assert.Equal (new[] { "sound btnNext", "level CopterShine" }, Play ("tap btnNext") [..2]);
	}

	[Fact]
	public void ToolButtonsOutOfTurnDoNothing () {
		Play ("load CopterWash");
		// btnSpongAnim is hidden but its collider is enabled, so the raycast still reaches it; no
		// output means no step reacted.
		Assert.Empty (Play ("tap btn-soap", "tap btnSpongAnim", "tap btn-shower", "tap btn-towel", "frames 30"));
		Assert.NotNull (GameObject.Find ("btn-soap"));
		Assert.Equal (new[] { "sound Washroom" }, Play ("tap btn-blower"));
	}
}
