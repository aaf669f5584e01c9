using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Checks only once in Start, so a world unlocked while this scene is open is not shown until the
/// scene reloads.
/// </summary>
public class WorldStarsanunlockThree : MonoBehaviour
{
    public string lockUnlokkey= "wthree";
    public string wstarsKey="wthrees";
    public Text textObj;
    
    // Use this for initialization
    void Start()
    {
        Intialize();
    }
    // Update is called once per frame
    void Update()
    {

    }


    public void Intialize()
    {
        if (PlayerPrefs.HasKey(lockUnlokkey))
        {
            gameObject.transform.GetChild(0).transform.gameObject.SetActive(false);
            gameObject.transform.GetChild(2).transform.gameObject.SetActive(true);
            // World three holds 12 stars, so a missing count shows as none of 12.
            if(PlayerPrefs.HasKey(wstarsKey))
                textObj.text=PlayerPrefs.GetInt(wstarsKey).ToString() +" / 12 ";
            else
                textObj.text="00 / 12 ";
        }
    }
    
}
