/*
 * Heart popup that counts taps: TriggerBFD shows it and, the first time only (tracked by a
 * PlayerPrefs key), a tutorial hand. Each left mouse press counts a tap, playing a sound and
 * firing the animator's "Tap" trigger; the fifth fires "Click" instead. Animation events then
 * invoke MiddleCall and EndCall.
 */
using UnityEngine;
using UnityEngine.Events;

public class HeartBFD : MonoBehaviour
{
    public UnityEvent MiddleCall;
    public UnityEvent EndCall;

    public Animator bfdAnimator;

    private int Taps;

    public PhotographManager photographRef;

    public GameObject TutorialHand;

    public static bool wasTriggered = false;

    void OnEnable()
    {
        Taps = 0;
    }

    public void TriggerBFD(int ClientID)
    {
        gameObject.SetActive(true);

        wasTriggered = true;

        if (!PlayerPrefs.HasKey("TutorialHeartHand"))
        {
            PlayerPrefs.SetInt("TutorialHeartHand", 1);
            TutorialHand.SetActive(true);
        }
        else
        {
            TutorialHand.SetActive(false);
        }
    }

    public void OnHeartTap()
    {
		// Presses after the fifth are ignored, so "Click" fires once per enable; OnEnable resets
		// the count.
		if (Taps < 5)
		{
			Taps++;
            Hyper.Audio.PlaySoundFromCollection(RensaVia.AudioManagement.ACollectionType.HeartParticle);
			if (Taps < 5)
            {
                bfdAnimator.SetTrigger("Tap");    
            }
			else 
           	{
				bfdAnimator.SetTrigger("Click");     
           	}
		}
    }

    public void OnAnimationTrigger()
    {
        if (MiddleCall != null)
            MiddleCall.Invoke();
    }

    public void OnAnimationFinished()
    {
        if (EndCall != null)
            EndCall.Invoke();
    }

    void Update()
    {
        if( Input.GetMouseButtonDown(0) )
        {
            OnHeartTap();
        }
    }


}
