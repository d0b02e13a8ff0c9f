/*
 * Parses a string share outcome and passes it, wrapped in AN_PlusShareResult, to the one attached
 * callback, which starts as a no-op.
 */
using UnityEngine;

public class AN_PlusShareListener : MonoBehaviour {
	
	public delegate void PlusShareCallback (AN_PlusShareResult result);
	
	
	private PlusShareCallback builderCallback = delegate(AN_PlusShareResult res) {};
	
	public void AttachBuilderCallback(PlusShareCallback callback) {
		builderCallback = callback;
	}
	
	void OnPlusShareCallback(string res) {
		// bool.Parse throws on any text other than true or false, ignoring case.
		AN_PlusShareResult result =  new AN_PlusShareResult(bool.Parse(res));
		builderCallback(result);
	}
	
}
