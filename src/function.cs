/*
 * Moves a ball along a sine curve and a second marker 200 units lower along the squared sine, and
 * counts the ball's turning points to find where a full pattern ends. At that point it records
 * goalx, resets both markers and shows the observe button. Observe starts sampling, which spawns
 * spots in nine columns with a probability set by the squared sine; reset clears them and sends
 * the run back to the start each time the ball passes goalx.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class function : MonoBehaviour
{
    GameObject ball, bbll, obs, rst;

    public float amplitude;
    public float wavelength;
    public float velocity;
    /// <summary>
    /// Converts degrees to radians, so a marker's x acts as an angle in degrees inside Sin.
    /// </summary>
    public float radian = Mathf.PI / 180f;
    float degreest = 1.6f, yst, xst, degree, goalx;
    int num = 0;

    GameObject target;
    int obsint = 0, lining = 0;
    /// <summary>
    /// One entry per sample column j from 0 to 8; count holds how high the next spot in that column
    /// stacks.
    /// </summary>
    float[] randvar = new float[9];
    int[] count = new int[9];
    GameObject clone;
    public GameObject spot;

    void Start()
    {
        ball = GameObject.Find("ball");
        bbll = GameObject.Find("bbll");
        obs = GameObject.Find("observe");
        rst = GameObject.Find("reset");
       
        obs.SetActive(false);
        rst.SetActive(false);

        xst = ball.transform.position.x;
        yst = ball.transform.position.y;


    }

    void Update()
    {
        ball.transform.position = new Vector3(ball.transform.position.x + velocity, amplitude * Mathf.Sin(wavelength * ball.transform.position.x * radian), ball.transform.position.z);
        bbll.transform.position = new Vector3(bbll.transform.position.x + velocity, amplitude * Mathf.Pow(Mathf.Sin(wavelength * bbll.transform.position.x * radian), 2) - 200, bbll.transform.position.z);

        // degree is the frame-to-frame slope of the ball, because xst and yst are refreshed below
        // every frame.
        if (ball.transform.position.x > -20)
            degree = (ball.transform.position.y - yst) / (ball.transform.position.x - xst);


        // A sign mismatch between the slope and degreest marks a crest or trough; num counts these
        // up to wavelength.
        if (degreest * degree < 0 && num < wavelength)
        {
            num++;
            degreest = degreest * -1f;
        }

        // Pow(-1, wavelength + 1) is +1 for odd and -1 for even integer wavelengths, so this asks
        // for y and slope both negative (odd) or both positive (even).
        if (Mathf.Pow(-1, wavelength + 1) * ball.transform.position.y < 0 && Mathf.Pow(-1, wavelength + 1) * degree < 0)
        {
            if (ball.transform.position.x > 0 && num == wavelength)
            {
                goalx = ball.transform.position.x - 1f;
                if (num % 2 == 1)
                    num = -1;
                else
                    num = 0;
                    
                funcReset();
                lining = 1;
            }
        }

        Debug.Log(num);

        if (obsint == 2)
        {
            if (ball.transform.position.x > goalx)
            {
                funcReset();
               
            }


        }

            xst = ball.transform.position.x;
        yst = ball.transform.position.y;

        if (lining == 1)
        {
            obs.SetActive(true);
           

     

        }

       for (int j = 0; j < 9; j++)
        {
            // Integer division picks the column x: with goalx 359.3 and j = 2, 360 * 2 / 8 = 90.
            // The test holds on every frame whose floored ball x equals that value, so one pass
            // can spawn several spots.
            if (Mathf.CeilToInt(goalx) * j / 8 == Mathf.FloorToInt(ball.transform.position.x) && obsint == 1)
            {

                 randvar[j] = amplitude * Mathf.Pow(Mathf.Sin(wavelength * (Mathf.CeilToInt(goalx)*j/8) * radian), 2) - 200;
                 
               
                 // Random.Range with ints returns 0 to 100, so randvar + 200, which is amplitude
                 // times the squared sine, acts as a percentage when amplitude is 100.
                 if (Random.Range(0, 101) <= randvar[j] + 200)
                 {
                     clone = Instantiate(spot, new Vector3(Mathf.CeilToInt(goalx) * j / 8, -200 + count[j], 0), Quaternion.identity);
                     clone.tag = ("data");
                     count[j] += 10;

                 }
             }

        }



        if (Input.GetKeyDown(KeyCode.A))
            ball.GetComponent<TrailRenderer>().Clear();

     
        if (Input.GetMouseButtonDown(0))
        {

             target = GetClickedObject();

             if (target != null && target.Equals(obs))
             {
                 obs.SetActive(false);
                 Time.timeScale = 5.0f;
                 funcReset();
                 ball.GetComponent<TrailRenderer>().Clear();
                 bbll.GetComponent<TrailRenderer>().Clear();
      
                 obsint = 1;

                 rst.SetActive(true);

             }
        // Reset removes every data-tagged spot and zeroes the stacks; obsint 2 then sends the ball
        // back to the start whenever it passes goalx.
        if (target != null && target.Equals(rst))
            {
                funcReset();

                    GameObject[] gameObjects = GameObject.FindGameObjectsWithTag("data");

                    for (int i = 0; i < gameObjects.Length; i++)
                        Destroy(gameObjects[i]);

                    for (int i = 0; i < 9; i++)
                    {
                        count[i] = 0;
                    }

                    obsint = 2;
                    rst.SetActive(false);
                    obs.SetActive(true);


                }

            }



    }
   
    GameObject GetClickedObject()
    {
        RaycastHit hit;
        GameObject target = null;
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

        if (Physics.Raycast(ray.origin, ray.direction, out hit))
        {
                target = hit.collider.gameObject;
            }
          
        return target;
      
    }

    void funcReset()
    {
        num = -1;

        ball.transform.position = new Vector3(0, 0, 0);
        bbll.transform.position = new Vector3(0, -200, 0);
        
    }

}
