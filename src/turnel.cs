/*
 * Moves a ball once along a sine of wavelength N toward a wall and shows N on screen. Setting
 * obsint to 1 through obser is what lets Update move the ball. Once the ball's x passes the
 * wall's, Update resets it and sets obsint to 2 so it stays put. plusL and MinusL reset the ball
 * first, then step N by one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class turnel : MonoBehaviour
{

    GameObject ball;
    GameObject wall;

    public float amplitude;
    public float wavelength;
    public float velocity;

    float yst;
    float xst;
    float degree;
    float goalx;
    int num;

    float degreest = 1.6f;
    public float radian = (Mathf.PI / 180);
    GameObject target;
    int obsint;
    int lining;
    GameObject clone;
    float[] randvar = new float[9];
    int[] count = new int[9];

    // Start is called before the first frame update
    void Start()
    {
        ball = GameObject.Find("ball");
        wall = GameObject.Find("wall");

        xst = ball.transform.position.x;
        yst = ball.transform.position.y;
    }

    // Update is called once per frame
    void Update()
    {


        if (obsint == 1)
        {
            // x is read as degrees through radian, so zeros of the curve lie 180/wavelength units
            // apart; with N = 3 that is every 60 units.
            ball.transform.position = new
               Vector3(ball.transform.position.x + velocity, amplitude * Mathf.Sin(wavelength * ball.transform.position.x * radian), ball.transform.position.z);

            if (ball.transform.position.x > wall.transform.position.x)
            {
                funcReset();
                obsint = 2;
            }
        }



        // These follow the ball, so each Update starts with the position left by the previous
        // frame.
        xst = ball.transform.position.x;
        yst = ball.transform.position.y;
    }






    void funcReset()
    {
        // The remainder takes the sign of wavelength, so 5 gives num = -1, while -5 leaves -1 and
        // gives num = 0; fractional values also give 0.
        if (wavelength % 2 == 1)
        {
            num = -1;
        }
        else
        {
            num = 0;
        }
        ball.transform.position = new Vector3(0, 0, 0);
        ball.GetComponent<TrailRenderer>().Clear();
    }
    public void Click()
    {
        SceneManager.LoadScene(3);
    }

    public void plusL()
    {
        funcReset();
        wavelength++;
    }

    public void MinusL()
    {
        funcReset();
        wavelength--;
    }

    public void obser()
    {
        funcReset();




        ball.GetComponent<TrailRenderer>().Clear();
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
        ball.GetComponent<TrailRenderer>().Clear();

    }

    void OnGUI()
    {
        GUIStyle style = new GUIStyle();
        style.fontSize = 20;
        style.normal.textColor = Color.yellow;
        style.alignment = TextAnchor.MiddleCenter;

        GUI.Box(new Rect(0, 0, 100, 100), string.Empty);
        GUI.Label(new Rect(25, 25, 50, 50), "N=" + wavelength.ToString(), style);

    }




}
