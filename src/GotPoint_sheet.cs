using UnityEngine;

public class GotPoint_sheet : MonoBehaviour
{
    public TweenPosition GotpointsCongts;
    public GameObject OfferSheetBlackPage_store;
    // Use this for initialization
    void Start()
    {
        
    }
    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Closes the congratulations sheet: the backdrop is hidden at once and the tween plays back.
    /// </summary>
    public void GotPointsCross() {
        OfferSheetBlackPage_store.SetActive(false);
        GotpointsCongts.PlayReverse();
    }
    
}
