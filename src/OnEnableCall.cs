/*
 * Invokes the Calls event every time this object is enabled.
 */
using UnityEngine;
using UnityEngine.Events;

public class OnEnableCall : MonoBehaviour
{
    public UnityEvent Calls;

    void OnEnable()
    {
        if (Calls != null)
            Calls.Invoke();
    }

}
