using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Menu buttons; each loads a scene by its build index.
/// </summary>
public class limitb : MonoBehaviour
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
        // Index 2 in the build settings.
        SceneManager.LoadScene(2);
    }
    public void Click2()
    {
        SceneManager.LoadScene(6);
    }

    public void Click3()
    {
        SceneManager.LoadScene(0);
    }
}
