/*
 * Cycles a child Text label through AnimationNames: each ChangeText call shows the entry at
 * ValuetoGet, then advances the index, wrapping to 0 after the last.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ChangeButtonText : MonoBehaviour
{
    public int ValuetoGet;
    public string[] AnimationNames;
    public string AnimationSelected;
    // Start is called before the first frame update
    void Start()
    {
        // Start needs at least one name, or indexing [0] throws.
        AnimationSelected = AnimationNames[0];
    }
    public void ChangeText()
    {
        GetComponentInChildren<Text>().text = AnimationNames[ValuetoGet];
        if (ValuetoGet < AnimationNames.Length - 1)
        {
            ValuetoGet++;
        }
        else
        {
            ValuetoGet = 0;
        }
    }
}
