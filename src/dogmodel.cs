using UnityEngine;
using UnityEngine.SceneManagement;

public class dogmodel : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// The method is public and parameterless, so a UI Button's OnClick can bind it.
    /// </summary>
    public void Click()
    {
        

    }

}
