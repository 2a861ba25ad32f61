/*
 * When the ball enters this trigger, spawns two spots at the wall's x and y = -50: one tagged thr
 * moving right and one tagged rej moving left, both on sine curves lowered by 50. Parameters come
 * each frame from the turnel component on Canvas.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class limit2 : MonoBehaviour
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
        if (GameObject.FindGameObjectWithTag("thr") != null)
        {
            GameObject go = GameObject.FindGameObjectWithTag("thr");

            ball.GetComponent<TrailRenderer>().Clear();
            // Dividing the phase by 10 stretches the curve tenfold along x compared with the
            // undivided sine. Only one thr spot moves per frame, and the ball's trail is cleared
            // while it exists.
            go.transform.position = new Vector3(go.transform.position.x + func.velocity, func.amplitude * Mathf.Sin(func.wavelength * go.transform.position.x * func.radian / 10 ) - 50, go.transform.position.z);
            // The transmitted spot is removed past twice the wall's x.
            if (go.transform.position.x > wall.transform.position.x * 2)
            {
                Destroy(go);
            }
        }

        if (GameObject.FindGameObjectWithTag("rej") != null)
        {
            GameObject go = GameObject.FindGameObjectWithTag("rej");
            // The reflected curve has the same /10 stretch and -50 offset. It is removed below x = -50.
            go.transform.position = new Vector3(go.transform.position.x - func.velocity, func.amplitude  * Mathf.Sin(func.wavelength * go.transform.position.x * func.radian / 10) - 50, go.transform.position.z);
            if (go.transform.position.x < -50)
            {
                Destroy(go);
            }
        }



    }


    void OnTriggerEnter(Collider other)
    {
        if (other.name == "ball")
        {
            through = Instantiate(spot, new Vector3(wall.transform.position.x, -50, 0), Quaternion.identity);
            through.tag = ("thr");

            reject = Instantiate(spot, new Vector3(wall.transform.position.x, -50, 0), Quaternion.identity);
            reject.tag = ("rej");
        }

    }

}
