/*
 * Shows a world as unlocked with its star count, checked every frame from PlayerPrefs. When the
 * world's key exists, or UnlockAllMode or OfferPromp is 1, it hides the first child, shows the
 * third and writes the stars out of 24.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class WorldStarsUnlockTwo : MonoBehaviour
{
    public string lockUnlokkey = "wtwo";
    public string wstarsKey     ="wtwos";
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
        if (PlayerPrefs.HasKey(lockUnlokkey)||PlayerPrefs.GetInt("UnlockAllMode") == 1 || PlayerPrefs.GetInt("OfferPromp") == 1)
        {
            gameObject.transform.GetChild(0).transform.gameObject.SetActive(false);
            gameObject.transform.GetChild(2).transform.gameObject.SetActive(true);
            // Under UnlockAllMode with no stars saved, GetInt returns 0, so the text reads "0 / 24
            // " rather than "00 / 24 ".
            if(PlayerPrefs.HasKey(wstarsKey) || PlayerPrefs.GetInt("UnlockAllMode") == 1)
                textObj.text=PlayerPrefs.GetInt(wstarsKey).ToString() +" / 24 ";
            else
                textObj.text="00 / 24 ";
        }
    }
    
}
