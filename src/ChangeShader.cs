/*
 * Swaps the renderer's shared material through an array on each button click, starting from the
 * first entry and wrapping at the end.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ChangeShader : MonoBehaviour
{
    public Material[] material;
    Renderer rend;
    int MatValue;
    // Start is called before the first frame update
    void Start()
    {

        rend = GetComponent<Renderer>();
        rend.enabled = true;
        rend.sharedMaterial = material[0];


    }
    public void ChangeShaderButtonClicked()
    {
        print("Change mat");
        // The index advances before the material is assigned, so the first click shows
        // material[1].
        if (MatValue < material.Length - 1)
        {
            MatValue++;
        }
        else
            MatValue = 0;
        rend.sharedMaterial = material[MatValue];
    }
}
