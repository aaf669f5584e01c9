/*
 * Keeps one of five exit ad objects active, chosen by the rand field of the linked MenuManager.
 * Every frame it reads rand and, for values 1 through 5, activates the matching object and
 * deactivates the other four. Any other value leaves the current visibility untouched. Because it
 * polls instead of reacting to a change, a new rand value takes effect on the next frame, and
 * uicont must be assigned or every frame throws.
 */
using UnityEngine;

public class ExitImgChange : MonoBehaviour
{
    public  GameObject  ExitAds1;
    public  GameObject  ExitAds2;
    public  GameObject  ExitAds3;
    public  GameObject  ExitAds4;
    public  GameObject  ExitAds5;
    public  MenuManager uicont;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (uicont.rand == 1)
        {
            ExitAds1.SetActive(true);
            ExitAds2.SetActive(false);
            ExitAds3.SetActive(false);
            ExitAds4.SetActive(false);
            ExitAds5.SetActive(false);
        }
        if (uicont.rand == 2)
        {
            ExitAds2.SetActive(true);
            ExitAds1.SetActive(false);
            ExitAds3.SetActive(false);
            ExitAds4.SetActive(false);
            ExitAds5.SetActive(false);
        }
        if (uicont.rand == 3)
        {
            ExitAds3.SetActive(true);
            ExitAds1.SetActive(false);
            ExitAds2.SetActive(false);
            ExitAds4.SetActive(false);
            ExitAds5.SetActive(false);
        }
        if (uicont.rand == 4)
        {
            ExitAds4.SetActive(true);
            ExitAds3.SetActive(false);
            ExitAds1.SetActive(false);
            ExitAds2.SetActive(false);
            ExitAds5.SetActive(false);
        }
        if (uicont.rand == 5)
        {
            ExitAds5.SetActive(true);
            ExitAds3.SetActive(false);
            ExitAds1.SetActive(false);
            ExitAds2.SetActive(false);
            ExitAds4.SetActive(false);
        }
    }
}
