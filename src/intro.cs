using UnityEngine;
using UnityEngine.SceneManagement;

public class intro : MonoBehaviour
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
        // These are build indexes, so reordering Build Settings changes each button's target.
        // Loading replaces the current scene.
        SceneManager.LoadScene(4);
        
    }

    public void Click2()
    {
        SceneManager.LoadScene(3);
    }

    public void Click3()
    {
        SceneManager.LoadScene(8);
    }

    public void Click4()
    {
        SceneManager.LoadScene(7);
    }
}
