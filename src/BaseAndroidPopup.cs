/*
 * Popup base that raises ActionComplete with a dialog result; dismissal reports CLOSED and then
 * destroys the popup.
 */
using UnityEngine;

public class BaseAndroidPopup : MonoBehaviour {
	
	
	public string title;
	public string message;
	
	public event System.Action<AndroidDialogResult> ActionComplete = delegate {};
	
	public void onDismissed(string data) {
		ActionComplete(AndroidDialogResult.CLOSED);
		// Subscribers are notified first, so they still see a live popup object.
		Destroy(gameObject);
	}
	
	protected void DispatchAction(AndroidDialogResult res) {
		ActionComplete (res);
	}
	
}
