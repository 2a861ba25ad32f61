/*
 * Moves a ball along a sine wave and a second object along its square, 250 units lower. It counts
 * the ball's turning points to end a run, and while observing it drops marker objects whose stacks
 * sample the squared curve. Update does all of this each frame and funcReset returns both objects
 * to the start. The handlers change N or set obsint: 1 turns sampling on, 2 follows rset, and 0 is
 * set once a column is full.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class unlimited : MonoBehaviour
{

    GameObject ball;
    GameObject bbll;

    public float amplitude;
    public float wavelength;
    public float velocity;

    float yst;
    float xst;
    float degree;
    float goalx;
    int num;

    float degreest = 1.6f;
    float radian = (Mathf.PI / 180);
    GameObject target;
    int obsint;
    int lining;
    GameObject clone;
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
    }

    // Update is called once per frame
    void Update()
    {

        ball.transform.position = new
       Vector3(ball.transform.position.x + velocity, amplitude * Mathf.Sin(wavelength * ball.transform.position.x * radian), ball.transform.position.z);

        // sin² keeps this curve between -250 and amplitude - 250, with zeros where the ball's
        // curve crosses zero.
        bbll.transform.position = new
       Vector3(bbll.transform.position.x + velocity, amplitude * Mathf.Pow(Mathf.Sin(wavelength * bbll.transform.position.x * radian),2) - 250, bbll.transform.position.z);

        if (ball.transform.position.x > -20)
        {
            degree = (ball.transform.position.y - yst) / (ball.transform.position.x - xst);
        }
        // degreest holds the sign of the slope last seen, so each change between rising and
        // falling adds one to num; once num exceeds N, the run restarts.
        if(degreest*degree < 0)
        {
            num++;
            degreest = degreest * -1f;
        }
        if(num> wavelength)
        {
            funcReset();
        }

        // For whole N, Pow(-1, N + 1) is 1 when N is odd and -1 when even, so this needs the ball
        // falling below zero for odd N or rising above zero for even N; a fractional N makes Pow
        // return NaN and the test false.
        if (Mathf.Pow(-1f, wavelength + 1) * ball.transform.position.y < 0 && Mathf.Pow(-1f, wavelength + 1) * degree < 0)
        {
            if(ball.transform.position.x > 0 && num == wavelength)
            {
                
                goalx = ball.transform.position.x - 1;
                 funcReset();
                lining = 1;
            }
           
        }
        // After a goal is found and rset sets obsint to 2, the ball is sent back each time it
        // passes goalx.
        if (obsint == 2 && lining == 1)
        {
           
            if (ball.transform.position.x > goalx)
            {
                funcReset();

            }

        }

        xst = ball.transform.position.x;
        yst = ball.transform.position.y;




        for (int i = 0; i < 9; i++)
        {
            // Sample points are ceil(goalx) × i / 8 in integer arithmetic, for example 0, 11, 22 …
            // 90 for goalx 89.5, and each is sampled on every frame in which the ball's floored x
            // equals it.
            if ((int)Mathf.Ceil(goalx) * i/8 == Mathf.FloorToInt(ball.transform.position.x) && obsint == 1)
            {
                randvar[i] = amplitude * Mathf.Pow(Mathf.Sin(wavelength * ((int)Mathf.Ceil(goalx) * i / 8) * radian), 2) - 250;

                // Range(0, 101) is an int from 0 to 100, so where amplitude × sin² is 50 the
                // values 0 to 50 pass, a chance of 51 in 101.
                if (Random.Range(0, 100 + 1) <= randvar[i] + 250)
                {
                    clone = Instantiate(spot, new Vector3((int)Mathf.Ceil(goalx) * i / 8, -250 + count[i], 0), Quaternion.identity);
                    clone.tag = "data";
                    // Each hit stacks the next marker 10 units higher in its column; the eleventh
                    // hit brings the column to 110 and ends sampling.
                    count[i] = count[i] + 10;
                    if (count[i] > 100)
                    {
                        obsint = 0;
                    }

                }

            }





        }

    }



   
    void funcReset()
    {
        
            if (wavelength % 2 == 1)
            {
                num = -1;
            }
            else
            {
                num = 0;
            }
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
       
            wavelength++;
        
       
    }

    public void MinusN()
    {
        funcReset();

        ball.GetComponent<TrailRenderer>().Clear();
        bbll.GetComponent<TrailRenderer>().Clear();

       
            wavelength--;
           
        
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
        GUI.Label(new Rect(25, 25, 50, 50), "N=" + wavelength.ToString(), style);
        
    }




}
