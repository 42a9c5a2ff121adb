using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Animation clip call.
/// Llamada que triggerea un evento de animation
/// </summary>
public class AnimationClipCall : MonoBehaviour {

	public UnityEvent OnClipCall;

    public UnityEvent OnSecondaryCall;

    /// <summary>
    /// Public no-argument methods that animation events can call; the null check skips an
    /// unassigned event.
    /// </summary>
    public void TriggerClipCall()
    {
        if (OnClipCall != null)
            OnClipCall.Invoke();
    }

    public void TriggerSecondaryClipCall()
    {
        if (OnSecondaryCall != null)
            OnSecondaryCall.Invoke();
    }
}
