/*
 * Shows how long until the shop opens. Enable stores the target time and shows the object, and
 * FixedUpdate rewrites the label every physics step. While a full minute or more remains and the
 * intro, second and ranking tutorials are not running, the bell is shown. Disable hides both the
 * label and the bell.
 */
using UnityEngine;
using TMPro;

public class WaitTimeClients : MonoBehaviour {

    System.DateTime nextTriggerTime;

    public TextMeshPro label;

    public GameObject Bell;

    public void Enable(System.DateTime NextTriggerTime)
    {

        nextTriggerTime = NextTriggerTime;
        gameObject.SetActive(true);
    }

    public void Disable()
    {
        gameObject.SetActive(false);
        Bell.SetActive(false);
    }

    void FixedUpdate() {

        // Whole minutes, hours included, so a wait of 1 h 5 m shows "65 m"; anything under a
        // minute shows seconds.
        System.TimeSpan diffTime =  (nextTriggerTime - System.DateTime.Now);

        if ((int)diffTime.TotalMinutes > 0)
        {
            label.text = "Opens in: " + (int)diffTime.TotalMinutes +" m"; 

			// The bell is only ever turned on here, never off; it stays shown until Disable.
			if (!TutorialManager.isIntroTutorial && !TutorialManager.isSecondTutorial && !TutorialManager.isRankingTutorial && !Bell.activeSelf)
            {
                Bell.SetActive(true);
            }
        }
        else
        {
            // Seconds is only the seconds part of the gap, and it turns negative once the opening
            // time has passed.
            label.text = "Opens in: " + diffTime.Seconds + " s";
        }
    }

}
