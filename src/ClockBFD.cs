using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.Events;
public class ClockBFD : MonoBehaviour {
    public delegate void ClockBFDCall();

    public GameObject BFDObject;
    public GameObject Bell;

    public UnityEngine.Events.UnityEvent OnBFDEnded;

    public static event ClockBFDCall OnFinished;

    /// <summary>
    /// Subscribes in Start and unsubscribes in OnDestroy, so the static event never points at a
    /// destroyed object.
    /// </summary>
    private void Start()
    {
        ClientsManager.OnBellUsed += TriggerBFD;
    }

    private void OnDestroy()
    {
        ClientsManager.OnBellUsed -= TriggerBFD;
    }

    public void TriggerBFD()
    {
        Bell.SetActive(false);
        BFDObject.SetActive(true);
    }

    /// <summary>
    /// Raises both the inspector event and the static event when the bell effect ends.
    /// </summary>
    public void DisableBFD()
    {
        BFDObject.SetActive(false);

        if (OnBFDEnded != null)
        {
            OnBFDEnded.Invoke();
        }

        if (OnFinished != null)
            OnFinished();
    }
}
