/*
 * Puts the renderer on this object into sorting layer layerName with order _layerIndex at start.
 * It needs a ParticleSystem on the same object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class LayerPrefab : MonoBehaviour {
	public string layerName;
	public int _layerIndex;
	
	// Use this for initialization
	void Start () {

		this.GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingLayerName= layerName;

		this.GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = _layerIndex;
	}
}
