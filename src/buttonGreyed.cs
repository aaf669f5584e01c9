using UnityEngine;

/// <summary>
/// Both checks have empty bodies, so "check" currently changes nothing.
/// </summary>
public class buttonGreyed : MonoBehaviour
{
    public int check;
    // Use this for initialization
    void Start()
    {
        if (PlayerPrefs.GetInt("ca") <= check)
        {
        }
    }
    // Update is called once per frame
    void Update()
    {
        if (PlayerPrefs.GetInt("ca") >= check)
        {
        }
    }
}
