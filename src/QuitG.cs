/*
 * On a left click, casts a ray from the main camera and acts on the object it hits: "Return" fires
 * the animator's QuitSangLen trigger and "QuitGame" quits the application. Either hit sets a latch
 * that stops later clicks from being handled.
 */
using UnityEngine;

public class QuitG : MonoBehaviour
{
    public Animator animator;
    /// <summary>
    /// Never reset once set, so only the first matching click has any effect.
    /// </summary>
    bool khoa;
    // Start is called before the first frame update
    void Start()
    {
        animator = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        if (!khoa)
        {
            Vector3 mouse = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            if (Input.GetMouseButtonDown(0))
            {
                RaycastHit hit;
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                // Physics.Raycast only hits 3D colliders, so each button needs one.
                if (Physics.Raycast(ray, out hit))
                {
                    string hitObjectName = hit.collider.gameObject.name;
                    if (hitObjectName == "Return")
                    {
                        khoa = true;
                        animator.SetTrigger("QuitSangLen");
                    }
                    if (hitObjectName == "QuitGame")
                    {
                        khoa = true;
                        Application.Quit();
                    }
                }
            }
        }
    }

    public void Destroy()
    {
        // The one-argument call resolves to Unity's Object.Destroy, not to this method, so it does
        // not recurse.
        Destroy(gameObject);
    }
}
