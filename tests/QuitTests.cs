/*
 * Checks that the open prompt freezes scoring and pillars, that a tap at (-2, -1) closes it, and
 * that a tap at (2, -1) quits.
 */
using UnityEngine;
using Xunit;

// The quit prompt.
public class QuitTests : PlayTest
{
	[Fact]
	public void EscapeOpensAPromptThatPausesPlayUntilReturn ()
	{
		Do ("esc", "esc");
		Assert.Equal (1, Count ("QuitG(Clone)"));
		float[] before = PillarXs ();
		Do ("left");
		Assert.Equal (0, Diem.Score);
		Assert.Equal (before, PillarXs ());

		Do ("tap -2 -1");
		Assert.Equal (0, Count ("QuitG(Clone)"));
		Do ("left");
		Assert.Equal (1, Diem.Score);

		Do ("esc", "tap 2 -1");
		Assert.True (Engine.quit);
	}
}
