using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Greys its Button while the coins ("ca") are at or below check, and enables it once they reach it.
/// </summary>
public class buttonGreyed : MonoBehaviour
{
    public int check;
    // Use this for initialization
    void Start()
    {
        if (PlayerPrefs.GetInt("ca") <= check)
        {
            GetComponent<Button>().interactable = false;
        }
    }
    // Update is called once per frame
    void Update()
    {
        if (PlayerPrefs.GetInt("ca") >= check)
        {
            GetComponent<Button>().interactable = true;
        }
    }
}
