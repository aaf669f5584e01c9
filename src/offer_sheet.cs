/*
 * Opens and closes the special offer sheet and its congratulations sheet by playing their position
 * tweens forward or in reverse, with a black backing page shown while either is up. Closing the
 * congratulations sheet also hides the offer box and prop. Each frame keeps them hidden once
 * OfferPromp is 1.
 */
using UnityEngine;

public class offer_sheet : MonoBehaviour {
    public TweenPosition Offersheet;
    public TweenPosition OffersheetCongts;
    public GameObject OfferSheetBlackPage;
    public GameObject SpecialOfferBox;
    public GameObject OfferSheetProp;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        if (PlayerPrefs.GetInt("OfferPromp") == 1)
        {
            SpecialOfferBox.SetActive(false);
            OfferSheetProp.SetActive(false);
        }

    }

    public void OfferSheet()
    {
        OfferSheetBlackPage.SetActive(true);
        Offersheet.PlayForward();
    } 

    public void OfferSheetCross()
    {
        Offersheet.PlayReverse();
        OfferSheetBlackPage.SetActive(false);
    }

    //Special Offer Sheet congratulations page
    public void OfferSheetCongrats()
    {
        OffersheetCongts.PlayForward();
        OfferSheetBlackPage.SetActive(true);
    } 
    public  void  OfferSheetCongratsCross()
    {
        OffersheetCongts.PlayReverse();
        OfferSheetBlackPage.SetActive(false);
        SpecialOfferBox.SetActive(false);
        OfferSheetProp.SetActive(false);
    }
}
