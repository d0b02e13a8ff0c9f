/*
 * Drives a begin button and two side buttons. The first mouse click hides the begin button and
 * pops the others in. Each later click pulses the button that owns the clicked half of the screen.
 * Every instance runs this logic on its own, keyed by typeButton, with its own clickBegin flag.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class ButtonStartGame : MonoBehaviour {
    public TypeButton typeButton;
    private bool clickBegin = false;
    [SerializeField]
    private float scaleMin = 0.2f;
    [SerializeField]
    private float speedScale = 0.02f;
    void Start()
    {
        gameObject.SetActive(true);
        // In TutorialGame the begin button is switched off at once, so its Update never runs
        // there. In other scenes only the begin button starts visible.
        if (SceneManager.GetActiveScene().name == "TutorialGame")
        {
            if (typeButton == TypeButton.ButtonBegin)
            {
                gameObject.SetActive(false);
            }
        }
        else
        {
            
            if(typeButton == TypeButton.ButtonBegin)
            {
                gameObject.GetComponent<SpriteRenderer>().enabled = true;
            }
            else
            {
                gameObject.GetComponent<SpriteRenderer>().enabled = false;
            }
        }
    }
    void Update()
    {
        if(Input.GetMouseButtonDown(0))
        {
            // The first click anywhere only reveals the buttons. After that, clicks left of world
            // x = 0 belong to ButtonOne and clicks right of it to ButtonTwo; a click exactly at x
            // = 0 does nothing.
            if(clickBegin)
            {
                Vector3 vec3 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                if (vec3.x < 0)
                {
                    if(typeButton == TypeButton.ButtonOne)
                    {
                        StartCoroutine(StateButton(gameObject));
                    }
                }
                else if(vec3.x > 0)
                {
                    if (typeButton == TypeButton.ButtonTwo)
                    {
                        StartCoroutine(StateButton(gameObject));
                    }
                }
            }
            else
            {
                gameObject.GetComponent<SpriteRenderer>().enabled = true;
                StartCoroutine(StateButtonAppear(gameObject));
                if (typeButton == TypeButton.ButtonBegin)
                {
                    gameObject.SetActive(false);
                }
                clickBegin = true;
            }
        }
    }
    //Chay hieu ung 
    IEnumerator StateButton(GameObject obj)
    {
        // Shrinks x and y by speedScale each frame until x reaches scaleMin, grows them back to 1,
        // then snaps to exactly 1 to drop float overshoot. With 0.02 and 0.2 this takes about 40
        // frames each way. The z scale ends at 0.
        float scaleCurrent = 1;
        while (obj.transform.localScale.x > scaleMin )
        {
            obj.transform.localScale -= new Vector3(speedScale, speedScale, 0);
            yield return null;
        }
        while (obj.transform.localScale.x <scaleCurrent )
        {
            obj.transform.localScale += new Vector3(speedScale, speedScale, 0);
            yield return null;
        }
        obj.transform.localScale = new Vector3(scaleCurrent, scaleCurrent, 0);
    }
    IEnumerator StateButtonAppear(GameObject obj)
    {
        float scaleCurrent = 1f;
        // Starts from zero size, overshoots to 1.5 and settles at 1. At 0.02 per frame that is
        // about 75 frames up and 25 down.
        obj.transform.localScale = new Vector3(0, 0, 0);
        while (obj.transform.localScale.x < scaleCurrent + 0.5f)
        {
            obj.transform.localScale += new Vector3(speedScale, speedScale, 0);
            yield return null;
        }
        while (obj.transform.localScale.x > scaleCurrent)
        {
            obj.transform.localScale -= new Vector3(speedScale, speedScale, 0);
            yield return null;
        }
        obj.transform.localScale = new Vector3(scaleCurrent , scaleCurrent , 0);
    }
}
