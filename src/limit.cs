/*
 * When the ball enters this trigger, spawns two spots at the wall's x: one tagged thr that carries
 * on rightward along a half-amplitude sine, and one tagged rej that runs back leftward along the
 * full sine. Wave parameters are read each frame from the limited component on Canvas.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class limit : MonoBehaviour
{

    public GameObject spot;
    private GameObject through, ball, reject, wall;
    limited func;

    // Start is called before the first frame update
    void Start()
    {
        func = GameObject.Find("Canvas").GetComponent<limited>();
        
        wall = GameObject.Find("wall");
        ball = GameObject.Find("ball");
    }

    // Update is called once per frame
    void Update()
    {
        // FindGameObjectWithTag returns a single object, so only one thr spot moves per frame;
        // while one exists, the ball's trail is cleared every frame.
        if (GameObject.FindGameObjectWithTag("thr") != null)
        {
            GameObject go = GameObject.FindGameObjectWithTag("thr");

            ball.GetComponent<TrailRenderer>().Clear();
            go.transform.position = new Vector3(go.transform.position.x + func.velocity, func.amplitude / 2 * Mathf.Sin(func.wavelength * go.transform.position.x * func.radian), go.transform.position.z);
            if (go.transform.position.x > wall.transform.position.x * 2)
            {
                Destroy(go);
            }
        }

        if (GameObject.FindGameObjectWithTag("rej") != null)
        {
            GameObject go = GameObject.FindGameObjectWithTag("rej");
            go.transform.position = new Vector3(go.transform.position.x - func.velocity, func.amplitude * Mathf.Sin(func.wavelength * go.transform.position.x * func.radian), go.transform.position.z);
            // The reflected spot is destroyed once it passes x = -10; the transmitted one is
            // destroyed beyond twice the wall's x.
            if (go.transform.position.x < -10)
            {
                Destroy(go);
            }
        }

    }


    void OnTriggerEnter(Collider other)
    {
        if (other.name == "ball")
        {
            through = Instantiate(spot, new Vector3(wall.transform.position.x, 0, 0), Quaternion.identity);
            through.tag = ("thr");

            reject = Instantiate(spot, new Vector3(wall.transform.position.x, 0, 0), Quaternion.identity);
            reject.tag = ("rej");
        }

    }


}
