/*
 * On each enable, rolls whether the bell button plays a video ad, which reopens the shop at once,
 * or buys the bell through ClientsManager.
 */
using UnityEngine;
using UnityEngine.UI;

public class Clock : MonoBehaviour {

    bool isAd;

    static System.Action acu;

    private void OnEnable()
    {
        // Range excludes 100, so only 81 to 99 pass, a 19 in 100 chance, and then only when an ad
        // is ready.
        if (Random.Range(0, 100) > 80)
        {
            if (Hyper.Ads.IsAdAvaible())
            {
                isAd = true;
            }
            else
            {
                isAd = false;
            }

        }
        else
        {
            isAd = false;
        }
    }

    public void OnBellTap()
    {
        if (!isAd)
        {
            ClientsManager.instance.TryPurchaseBell();
        }
        else
        {
            // Ad readiness is checked again at the tap. If no ad is ready by then, the tap does
            // nothing.
            if (Hyper.Ads.IsAdAvaible())
            {
                Hyper.Ads.ShowVideoAd(delegate {
                    ClientsManager.instance.ForceTimeReset();
                });
            }
        }
    }
}
