/*
 * Eases the object toward posTarget, covering the fraction speed of the remaining gap each frame,
 * then destroys its parent once it arrives.
 */
using UnityEngine;

public class EfxGcoin : MonoBehaviour {
    [SerializeField]
    private Vector3 posTarget;
    [SerializeField]// muc do cham` dan
    private float speed;

    void Update()
    {
        Vector3 pos = Vector3.Lerp(this.transform.position, posTarget, speed);
        this.transform.position = pos;
      
        // Unity's Vector3 == is approximate, which lets the ever-shrinking Lerp steps count as
        // arrival.
        if (this.transform.position == posTarget)
        {
            Destroy(transform.parent.gameObject);
        }
    }
}
