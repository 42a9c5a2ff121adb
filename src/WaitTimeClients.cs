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

        // Uses the Minutes component, not TotalMinutes. A wait of 1 h 5 m therefore shows "5 m",
        // and anything under a minute shows seconds.
        System.TimeSpan diffTime =  (nextTriggerTime - System.DateTime.Now);

        if (diffTime.Minutes > 0)
        {
            label.text = "Opens in: " + diffTime.Minutes +" m"; 

			// The bell only appears once a full minute or more remains, and not during the listed
			// tutorials.
			if (!TutorialManager.isIntroTutorial && !TutorialManager.isSecondTutorial && !TutorialManager.isRankingTutorial && !Bell.activeSelf)
            {
                Bell.SetActive(true);
            }
        }
        else
        {
            label.text = "Opens in: " + diffTime.Seconds + " s";
        }
    }

}
