using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// A single button that goes back to scene 0.
/// </summary>
public class Real : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void Click()
    {
        SceneManager.LoadScene(0);
    }

}
