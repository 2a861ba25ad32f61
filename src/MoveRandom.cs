/*
 * Makes this object hop about at random while button handlers slide a red wall open and shut and
 * then blow the roof away. Start looks up the scene objects by name and runs the hopping
 * coroutine, and Update keeps nudging the object forward. The start field goes 0, 1, 2 and back to
 * 0 through clickstart and clickopen. While it is 0, Update holds the roof in place. Each sequence
 * shows the next button only when it ends, so the buttons appear as start, open, retry.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class MoveRandom : MonoBehaviour
{
    public Rigidbody Beagle = null;
    GameObject roof;
    GameObject redwall;
    GameObject open;
    GameObject blank;
    GameObject startb;
    GameObject retry;
    GameObject redwallt;


    float dir1;
    float dir2;
    int start = 0;

    // Start is called before the first frame update
    void Start()
    {
        roof = GameObject.Find("roof");
        redwall = GameObject.Find("redwall");
        open = GameObject.Find("open");
        blank = GameObject.Find("blank");
        startb = GameObject.Find("start");
        retry = GameObject.Find("retry");
        redwallt = GameObject.Find("redwallt");

        // These are hidden only after every Find has run, because GameObject.Find cannot see
        // inactive objects.
        open.SetActive(false);
        blank.SetActive(false);
        retry.SetActive(false);
        StartCoroutine(MoveObject());




    }

    /// <summary>
    /// Start starts this coroutine; it loops for as long as the object lives.
    /// </summary>
    IEnumerator MoveObject()
    {
        Beagle = GetComponent<Rigidbody>();
        while (true)
        {
            dir1 = Random.Range(-1f, 1f);
            dir2 = Random.Range(-1f, 1f);

            float sign;

            if (dir1 <0)
            {
                sign = -1;
            }
            else
            {
                sign = 1;
            }
            // The new direction is drawn before the wait but applied after it, so each hop lasts
            // about one second.
            yield return new WaitForSeconds(1f);

                // Asin(|dir1|/distance) is the angle from +z in the range 0..90 degrees, and sign
                // gives it the sign of dir1. For dir1 = dir2 = 0.5 this gives 45. If both are 0,
                // distance is 0 and the angle is NaN.
                float distance = Mathf.Sqrt(Mathf.Pow(dir1, 2) + Mathf.Pow(dir2, 2));
                transform.localEulerAngles = new Vector3(0, sign * Mathf.Asin(Mathf.Abs(dir1) / distance) * 180 / Mathf.PI, 0);
                transform.position = transform.position + transform.forward * 0.1f;
                Beagle.velocity = new Vector3(dir1, 3, dir2);

        }

    }

    private void Update()
    {
        transform.position = transform.position + transform.forward * 0.1f;
        if (start == 0)
        {
            roof.transform.position = new Vector3(0, 25, 0);
        }
    }

    private void OnTriggerStay(Collider other)
    {
        if (other.tag == "wall")
        {
            Debug.Log("충돌");

            // Random.Range with int arguments excludes the upper bound, so this turns by -45 or 0
            // degrees, with even chance, on every physics step the wall is touched.
            transform.localEulerAngles = new Vector3(0, transform.localEulerAngles.y + (45 * Random.Range(-1, 1)), 0);
        }
    }

    public void clickstart()
    {
        start = 1;

           StartCoroutine(rwall());
        
    }

    IEnumerator rwall()
    {
        startb.SetActive(false);
        blank.SetActive(true);
        // Moves the wall 200 × 0.1 = 20 units along +x, one step per wait, so it takes at least 2
        // seconds and at least 200 frames.
        yield return new WaitForSeconds(2f);
        redwallt.SetActive(false);
        for (int i = 0; i<200; i++)
        {
            redwall.transform.position = new Vector3(redwall.transform.position.x + 0.1f, redwall.transform.position.y, redwall.transform.position.z);
            yield return new WaitForSeconds(0.01f);
        }
        
            blank.SetActive(false);
        open.SetActive(true);
    }

    public void clickopen()
    {
        StartCoroutine(rwallopen());
    }

    IEnumerator rwallopen()
    {
        open.SetActive(false);
       
        for (int i = 0; i < 200; i++)
        {
           
            redwall.transform.position = new Vector3(redwall.transform.position.x - 0.1f, redwall.transform.position.y, redwall.transform.position.z);
            yield return new WaitForSeconds(0.01f);
        }
        start = 2;
        redwallt.SetActive(true);

        // Pushing at (2, 2, 0) rather than at the centre of mass can spin the roof as well as lift
        // it; the last push is ten times the first two.
        roof.GetComponent<Rigidbody>().AddForceAtPosition(Vector3.up * 100f, new Vector3(2, 2, 0));
        yield return new WaitForSeconds(1.5f);

        roof.GetComponent<Rigidbody>().AddForceAtPosition(Vector3.up * 100f, new Vector3(2, 2, 0));
        yield return new WaitForSeconds(1.5f);

        roof.GetComponent<Rigidbody>().AddForceAtPosition(Vector3.up * 1000f, new Vector3(2, 2, 0));
        yield return new WaitForSeconds(1f);


        retry.SetActive(true);

        // Back to 0, so from the next frame Update snaps the roof to (0, 25, 0) again, while its
        // velocity and spin remain until clickretry clears them.
        start = 0;
    }



    public void clickretry()
    {
        retry.SetActive(false);
        startb.SetActive(true);
        roof.GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
        roof.transform.localEulerAngles = new Vector3(0f, 0, -90);
       roof.GetComponent<Rigidbody>().velocity = Vector3.zero;
    }

    public void back()
    {
        SceneManager.LoadScene(0);
    }
}
