using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Menu buttons for the unlimited scenes, each loading a scene by build index.
/// </summary>
public class unlimitb : MonoBehaviour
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
        SceneManager.LoadScene(1);
    }
    public void Click2()
    {
        SceneManager.LoadScene(5);
    }
    public void Click3()
    {
        SceneManager.LoadScene(0);
    }
}
