/*
 * Each frame, when the lockUnlokkey preference exists or UnlockAllMode is 1, it hides the first
 * child, shows the third and writes the stars saved under wstarsKey out of 24, or 00 when none are
 * saved.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class WorldStarsanLock : MonoBehaviour
{
    public string lockUnlokkey;
    public string wstarsKey;
    public Text textObj;
    
    // Use this for initialization
    void Start()
    {
        
    }
    
    // Update is called once per frame
    void Update()
    {
        Intialize();
    }


    public void Intialize()
    {
        if (PlayerPrefs.HasKey(lockUnlokkey) || PlayerPrefs.GetInt("UnlockAllMode") == 1)
        {
            gameObject.transform.GetChild(0).transform.gameObject.SetActive(false);
            gameObject.transform.GetChild(2).transform.gameObject.SetActive(true);
            if(PlayerPrefs.HasKey(wstarsKey))
                textObj.text=PlayerPrefs.GetInt(wstarsKey).ToString() +" / 24 ";
            else
                textObj.text="00 / 24 ";
        }
    }
    
}
