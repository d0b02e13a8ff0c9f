using UnityEngine;

public class ChamHighScore : MonoBehaviour {
	public GameObject PhaoHoa;
	public GameObject AmDiemCao;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnTriggerEnter2D(Collider2D a) {
		if (a.gameObject.tag=="Sheep")
		{
			// Fireworks appear 4 units above the trigger.
			Instantiate(PhaoHoa, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y+4, 0), Quaternion.identity);
			Instantiate(AmDiemCao, new Vector3(0, 0, 0), Quaternion.identity);
		}
	}
}
