/*
 * Grants 500 coins for each finished rewarded video and reports the coin achievements. Start
 * initializes ads, wires the button's click to EarnCoins and takes the toast animator from the
 * fourth child. When no ad is ready the toast plays instead. RewardPlayer adds to the ca
 * preference, refreshes the coin text and, while the player is signed in, reports the 20000 and
 * 5000 coin achievements until each succeeds.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.Advertisements;

public class ShowVideoAdScript : MonoBehaviour
{
    public Text coinText;
    public Animator toastAnim;
    private string appID = "YOUR_UNITY_ADS_GAME_ID";

    // Use this for initialization
    void Start()
    {
        IntializeAds();
        gameObject.GetComponent<Button>().onClick.AddListener(EarnCoins);
        // GetChild(3) is the fourth child, so this replaces any animator set in the Inspector and
        // throws if there are fewer than four children.
        toastAnim = gameObject.transform.GetChild(3).transform.gameObject.GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    void LateUpdate()
    {

    }

    public void EarnCoins()
    {

        if (Advertisement.IsReady("rewardedVideo"))
        {

            Advertisement.Show("rewardedVideo", new ShowOptions()
            {
                resultCallback = result =>
                {
                    if (result == ShowResult.Finished)
                    {
                        RewardPlayer();
                    }
                }
            });
        }
        else
        {
            Debug.Log("This Toast Message Function called");
            // Started by name, so the string must match the coroutine method exactly.
            StartCoroutine("ToastMessage");
        }
    }

    IEnumerator ToastMessage()
    {
        toastAnim.SetBool("toast", true);
        // The toast flag stays on for 0.55 seconds before being cleared.
        yield return new WaitForSeconds(0.55f);
        toastAnim.SetBool("toast", false);
    }

    public void IntializeAds()
    {
        Advertisement.Initialize(appID, false);
    }

    public void RewardPlayer()
    {
        // Example: 19800 coins become 20300, which crosses the 20000 threshold checked below.
        PlayerPrefs.SetInt("ca", PlayerPrefs.GetInt("ca") + 500);
        coinText.text = PlayerPrefs.GetInt("ca").ToString();
        // The flag is set only when the report succeeds, so while signed out or after a failed
        // report it is tried again on every later reward.
        if (PlayerPrefs.GetInt("ca") >= 20000 && !PlayerPrefs.HasKey("Jackpot"))
        {
            if (Social.localUser.authenticated)
            {Social.ReportProgress(PlayServicesClass.achievement_earn_20000_coins, 100.0f, success => {if (success) {PlayerPrefs.SetInt("Jackpot", 1);PlayerPrefs.Save();}});}
        }

        // Same retry rule as above, keyed on CoinedIt at 5000 coins.
        if (PlayerPrefs.GetInt("ca") >= 5000 && !PlayerPrefs.HasKey("CoinedIt"))
        {
            if (Social.localUser.authenticated)
            {Social.ReportProgress(ClaasNew.achievement_coined_it, 100.0f, success => {if (success) {PlayerPrefs.SetInt("CoinedIt", 1);PlayerPrefs.Save();}});}
        }
    }
}
