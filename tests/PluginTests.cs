/*
 * Creates objects carrying AnchorPoints or the Android plugin components, sends them the calls or
 * messages those components expect, and checks the outcome after a frame.
 */
using UnityEngine;
using Xunit;

public class PluginTests : GameTest
{
	/// <summary>
	/// Starts each object at (2, 1, 0), so a stretched x is visible while y = 1 shows whether
	/// height is left alone.
	/// </summary>
	static GameObject Anchored (TypeAnchor type)
	{
		var go = new GameObject ("anchored");
		go.transform.position = new Vector3 (2, 1, 0);
		go.AddComponent<AnchorPoints> ().typeAnchor = type;
		return go;
	}

	[Fact]
	public void ScreenFittingScalesByTheAspect ()
	{
		Screen.SetResolution (2340, 1080, true);
		GameObject point = Anchored (TypeAnchor.PointAnchor), scale = Anchored (TypeAnchor.Scale);
		Frames (1);
		// The expected factor of about 1.22 is the 2340/1080 aspect (about 2.167) over the 854/480
		// aspect (about 1.779), so x = 2 should end near 2.44.
		Assert.InRange (point.transform.position.x / 2, 1.21f, 1.23f);
		Assert.Equal (1, point.transform.position.y);
		Assert.InRange (scale.transform.localScale.x, 1.21f, 1.23f);
		Assert.InRange (scale.transform.localScale.y, 1.21f, 1.23f);

		Screen.SetResolution (854, 480, true);
		GameObject still = Anchored (TypeAnchor.ScaleAndPointAnchor);
		Frames (1);
		Assert.Equal (new Vector3 (2, 1, 0), still.transform.position);
		Assert.Equal (Vector3.one, still.transform.localScale);
	}

	[Fact]
	public void PlusShareCallbackReachesTheAttachedCallback ()
	{
		var go = new GameObject ("listener");
		var listener = go.AddComponent<AN_PlusShareListener> ();
		// The message is sent before any callback is attached and must not log an error.
		go.SendMessage ("OnPlusShareCallback", "true");
		Assert.Empty (Engine.errors);

		AN_PlusShareResult got = null;
		listener.AttachBuilderCallback (r => got = r);
		go.SendMessage ("OnPlusShareCallback", "true");
		Assert.True (got.IsSucceeded);
	}

	[Fact]
	public void DismissedPopupTellsItsListenersAndGoes ()
	{
		var go = new GameObject ("popup");
		var popup = go.AddComponent<BaseAndroidPopup> ();
		AndroidDialogResult? got = null;
		popup.ActionComplete += r => got = r;
		popup.onDismissed ("");
		Assert.Equal (AndroidDialogResult.CLOSED, got);
		Frames (1);
		Assert.True (popup == null);
	}
}
