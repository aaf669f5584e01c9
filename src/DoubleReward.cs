/*
 * Offers a one-time coin doubling in exchange for a fully watched rewarded video. A click shows
 * the ad only when the doubling is not yet owned and an ad is ready, and a finished view sets the
 * static Crossdouble flag and the DoubleCoins preference. Each frame, once Crossdouble or the
 * DoubleCoinsx2 preference is set, both cross markers appear and the button image is dimmed to
 * half alpha.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class DoubleReward : MonoBehaviour
{
    public GameObject Cross2_1;
    public GameObject Cross2_2;

    Color temp;
    /// <summary>
    /// Static, so it is shared by every DoubleReward and reset to false by whichever instance runs
    /// Start.
    /// </summary>
    public static bool Crossdouble;
    private string appID = "YOUR_UNITY_ADS_GAME_ID_2";

    // Use this for initialization
    void Start()
    {
        temp = GetComponent<Image>().color;
        Crossdouble = false;
        Cross2_1.SetActive(false);
        Cross2_2.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        if (Crossdouble || PlayerPrefs.GetInt("DoubleCoinsx2") == 1)
        {
            Cross2_1.SetActive(true);
            Cross2_2.SetActive(true);
            temp.a = 0.5f;
            GetComponent<Image>().color = temp;
        }
    }
    public void IntializeAds()
    {
        Advertisement.Initialize(appID, false);
    }
    public void DoubleReward_click()
    {

        if (!Crossdouble && PlayerPrefs.GetInt("DoubleCoinsx2") != 1)
        {
            if (Advertisement.IsReady("rewardedVideo"))
            {

                Advertisement.Show("rewardedVideo", new ShowOptions()
                {
                    resultCallback = result =>
                    {
                        // Skipped or failed views grant nothing, and the button stays clickable.
                        if (result == ShowResult.Finished)
                        {
                            RewardPlayer();
                        }
                    }
                });
            }
        }
    }

    public void RewardPlayer()
    {
        Crossdouble = true;
        // Only a stored 0 is raised to 1; a missing key reads as 0 too.
        if (PlayerPrefs.GetInt("DoubleCoins") == 0)
        {
            PlayerPrefs.SetInt("DoubleCoins", 1);
        }
    }
}
