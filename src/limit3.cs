/*
 * Reacts to a spot tagged thr entering this trigger rather than to the ball, and spawns a second
 * split at wbll's x and y = -50: a thrr spot moving right and a rejj spot moving left. The new
 * tags keep these spots apart from thr and rej. Parameters come from the turnel component on
 * Canvas.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class limit3 : MonoBehaviour
{
    public GameObject spot;
    private GameObject through, ball, reject, wall, wbll;
    turnel func;

    void Start()
    {
        func = GameObject.Find("Canvas").GetComponent<turnel>();
        wall = GameObject.Find("wall");
        wbll = GameObject.Find("wbll");
        ball = GameObject.Find("ball");
    }

    void Update()
    {
        if (GameObject.FindGameObjectWithTag("thrr") != null)
        {
            GameObject go = GameObject.FindGameObjectWithTag("thrr");

            ball.GetComponent<TrailRenderer>().Clear();
            // The transmitted curve divides the phase by 5, so it cycles twice as fast along x as
            // the /10 curve the thr spot followed, and it is removed past three times the wall's
            // x.
            go.transform.position = new Vector3(go.transform.position.x + func.velocity, func.amplitude * Mathf.Sin(func.wavelength * go.transform.position.x * func.radian / 5) - 50, go.transform.position.z);
            if (go.transform.position.x > wall.transform.position.x * 3)
            {
                Destroy(go);
            }
        }

        if (GameObject.FindGameObjectWithTag("rejj") != null)
        {
            GameObject go = GameObject.FindGameObjectWithTag("rejj");
            // The reflected spot keeps the /10 curve and is destroyed once it moves left of the
            // wall's x.
            go.transform.position = new Vector3(go.transform.position.x - func.velocity, func.amplitude * Mathf.Sin(func.wavelength * go.transform.position.x * func.radian / 10) - 50, go.transform.position.z);
            if (go.transform.position.x < wall.transform.position.x)
            {
                Destroy(go);
            }
        }

    }


    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "thr")
        {
            through = Instantiate(spot, new Vector3(wbll.transform.position.x, -50, 0), Quaternion.identity);
            through.tag = ("thrr");

            reject = Instantiate(spot, new Vector3(wbll.transform.position.x, -50, 0), Quaternion.identity);
            reject.tag = ("rejj");
        }

    }

}
