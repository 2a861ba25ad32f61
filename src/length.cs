/*
 * Animates a ball along a sine curve and, once observing is switched on, a second object along a
 * sine of the chosen wavelength 250 units lower, with a label derived from that wavelength. Update
 * moves both objects each frame. The handlers plusN, MinusN, obser and rset reset both objects
 * through funcReset before changing the wavelength or the observing state. obsint is the shared
 * switch: obser sets it to 1 so the second object moves, and rset sets it to 2 so it stops.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class length : MonoBehaviour
{

    GameObject ball;
    GameObject bbll;

    public float amplitude;
    public float wavelength;
    public float velocity;
    float startWavelength;

    float yst;
    float xst;
    float nst;
    float degree;
    float goalx;


    float degreest = 1.6f;
    int num = 1;
    float radian = (Mathf.PI / 180);
    GameObject target;
    int obsint;
    int lining;
    GameObject clone;
    float randomvar;
    public GameObject spot;
    float[] randvar = new float[9];
    int[] count = new int[9];

    // Start is called before the first frame update
    void Start()
    {
        ball = GameObject.Find("ball");
        bbll = GameObject.Find("bbll");

        xst = ball.transform.position.x;
        yst = ball.transform.position.y;
        // startWavelength keeps the inspector wavelength so that plusN can always divide the
        // original value, not one already divided.
        startWavelength = wavelength;
        nst = startWavelength;

        randomvar = 1f;
    }

    // Update is called once per frame
    void Update()
    {

        // x is fed to Sin as degrees, so with the fixed factor 4 this curve crosses zero every 45
        // units of x whatever wavelength is.
        ball.transform.position = new
       Vector3(ball.transform.position.x + velocity, amplitude * Mathf.Sin(4 * ball.transform.position.x * radian), ball.transform.position.z);
        if (obsint == 1)
        {
            // Random.Range(0, 21) gives an int from 0 to 20, so with wavelength 2 the test passes
            // for 0 and 1, a chance of 2 in 21 per frame, and randomvar becomes 4/2*10 = 20; only
            // Start sets it back to 1.
            if (Random.Range(0, 20+1)<4/wavelength)
            {
                randomvar = 4 / wavelength * 10;
            }
            bbll.transform.position = new
       Vector3(bbll.transform.position.x + velocity, (amplitude - randomvar) * Mathf.Sin(wavelength * bbll.transform.position.x * radian) - 250, bbll.transform.position.z);

        }


        // xst and yst are set only in Start, so this is the slope from the ball's starting point,
        // not from the last frame.
        degree = (ball.transform.position.y - yst) / (ball.transform.position.x - xst);

        // Past x = 46 the ball goes back to the origin; its trail is not cleared here.
        if (ball.transform.position.x > 46)
        {
            ball.transform.position = new Vector3(0, 0, 0);
            

        }
        

        // Returns the second object to x = 0 when it is at or below its baseline while the ball's
        // slope is negative.
        if (bbll.transform.position.y <= -250 && degree < 0)
        {
            bbll.transform.position = new Vector3(0, -250, 0);
        }
        
    }

    void funcReset()
    {
       
            ball.transform.position = new Vector3(0, 0, 0);
        bbll.transform.position = new Vector3(0, -250, 0);
    }

    public void Click()
    {
        SceneManager.LoadScene(4);
    }

    public void plusN()
    {
        funcReset();

        ball.GetComponent<TrailRenderer>().Clear();
        bbll.GetComponent<TrailRenderer>().Clear();
        num++;
        // With startWavelength = 2, pressing plusN gives 2/2 = 1 and then 2/3, so the label
        // 4/wavelength reads 2L, 4L, 6L and so on.
        wavelength = startWavelength;
        wavelength = wavelength / num;

    }

    public void MinusN()
    {
        funcReset();

        ball.GetComponent<TrailRenderer>().Clear();
        bbll.GetComponent<TrailRenderer>().Clear();
        // This sets a fixed wavelength of 2 and does not restore startWavelength.
        num = 1;
        wavelength = 2f;

    }

    public void obser()
    {
        funcReset();


        
        
        ball.GetComponent<TrailRenderer>().Clear();
        bbll.GetComponent<TrailRenderer>().Clear();
        obsint = 1;
    }

    public void rset()
    {
        funcReset();

        GameObject[] targets = GameObject.FindGameObjectsWithTag("data");
        for (int i = 0; i < targets.Length; i++)
        {
            Destroy(targets[i]);
        }
        for (int i = 0; i < 9; i++)
        {

            count[i] = 0;
        }
        obsint = 2;
    }


    void OnGUI()
    {
        GUIStyle style = new GUIStyle();
        style.fontSize = 20;
        style.normal.textColor = Color.yellow;
        style.alignment = TextAnchor.MiddleCenter;

        GUI.Box(new Rect(0, 0, 100, 100), string.Empty);
        // With wavelength 2 the label reads L=>2L.
        GUI.Label(new Rect(25, 25, 50, 50), "L=>"+(4/wavelength).ToString()+"L", style);
        
    }
}
