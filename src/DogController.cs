using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class DogController : MonoBehaviour
{
    Animator anim;
    int rand;

    Vector3 goal;

    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
        // The goal's x and z are drawn independently between -3 and 3, while its height is fixed.
        goal = new Vector3(Random.Range(-3f, 3f), 0.4850123f, Random.Range(-3f, 3f));

    }

    // Update is called once per frame
    void Update()
    {
    }

    IEnumerator dg()
    {
        // This needs a Rigidbody on this object. The push goes in at the default force mode.
        GetComponent<Rigidbody>().AddForce(Vector3.up * 15f);
        Debug.Log("악");
        yield return new WaitForSeconds(5f);

    }


    void gogo()
    {


    }

}
