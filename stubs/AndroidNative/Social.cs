// Stand-in for the Android plug-in's sharing, Google+ button and dialog types: the share intent is kept
// and printed; nothing is sent.
using UnityEngine;

public class AndroidSocialGate {
	public static string lastMessage;

	public static void StartShareIntent (string caption, string message, string subject) {
		lastMessage = message;
		Debug.Log ("Share: intent \"" + message + "\"");
	}
}

public enum AN_PlusBtnSize { SIZE_SMALL, SIZE_MEDIUM, SIZE_TALL, SIZE_STANDARD }

public enum AN_PlusBtnAnnotation { ANNOTATION_INLINE, ANNOTATION_BUBBLE, ANNOTATION_NONE }

public class AN_PlusButton {
	public string url;
	public AN_PlusBtnSize size;
	public AN_PlusBtnAnnotation annotation;

	public AN_PlusButton (string url, AN_PlusBtnSize size, AN_PlusBtnAnnotation annotation) {
		this.url = url;
		this.size = size;
		this.annotation = annotation;
	}
}

public class AN_PlusShareResult {
	public bool IsSucceeded { get; private set; }
	public AN_PlusShareResult (bool succeeded) { IsSucceeded = succeeded; }
}

public enum AndroidDialogResult { CLOSED }
