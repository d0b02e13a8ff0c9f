/*
 * Adapts one object to the screen shape once, in Start. It compares the current width/height ratio
 * with the design ratio widthDefault/heightDefault, then multiplies the object's x position and/or
 * scale by that factor, as typeAnchor selects.
 */
using UnityEngine;

public class AnchorPoints : MonoBehaviour {
    public TypeAnchor typeAnchor;
    [SerializeField]
    private float widthDefault = 854;
    [SerializeField]
    private float heightDefault = 480;

    void Start()
    {
        float width = Screen.width;
        float height = Screen.height;
        // This is the current aspect divided by the design aspect. For example, 1024x768 gives
        // 480*1024/(768*854) ≈ 0.75, so x values shrink by a quarter, while a 16:9 screen gives
        // about 1.
        float scale = heightDefault * width / (height * widthDefault);
        // Only x is multiplied, plus y for the two Scale kinds. z is never touched, and a
        // typeAnchor value other than these four changes nothing.
        if (typeAnchor == TypeAnchor.ScaleX)
        {
            Vector3 vec = this.gameObject.transform.localScale;
            this.gameObject.transform.localScale = new Vector3(vec.x * scale, vec.y, vec.z);
        }
        else if (typeAnchor == TypeAnchor.PointAnchor)
        {
            Vector3 vec = this.gameObject.transform.position;
            this.gameObject.transform.position = new Vector3(vec.x * scale, vec.y, vec.z);
        }
        else if (typeAnchor == TypeAnchor.Scale)
        {
            Vector3 vec = this.gameObject.transform.localScale;
            this.gameObject.transform.localScale = new Vector3(vec.x * scale, vec.y * scale, vec.z) ;
        }
        else if (typeAnchor == TypeAnchor.ScaleAndPointAnchor)
        {
            Vector3 vec = this.gameObject.transform.position;
            this.gameObject.transform.position = new Vector3(vec.x * scale, vec.y , vec.z);
            vec = this.gameObject.transform.localScale;
            this.gameObject.transform.localScale = new Vector3(vec.x * scale, vec.y * scale, vec.z);
        }
    }
}
