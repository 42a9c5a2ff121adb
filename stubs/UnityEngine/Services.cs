// Stand-in for Unity's audio mixer (it remembers the snapshot last transitioned to), Analytics
// (it records each custom event) and the Purchasing namespace, of which the game uses only the
// name.
using System.Collections.Generic;

namespace UnityEngine.Audio
{
    public class AudioMixer : Object
    {
    }

    public class AudioMixerSnapshot : Object
    {
        public static AudioMixerSnapshot active { get; private set; }

        public void TransitionTo(float timeToReach)
        {
            active = this;
        }
    }
}

namespace UnityEngine.Analytics
{
    public enum AnalyticsResult
    {
        Ok
    }

    public static class Analytics
    {
        public static readonly List<string> recordedEvents = new List<string>();

        public static AnalyticsResult CustomEvent(string customEventName)
        {
            recordedEvents.Add(customEventName);
            return AnalyticsResult.Ok;
        }
    }
}

namespace UnityEngine.Purchasing
{
    public enum PurchaseProcessingResult
    {
        Complete,
        Pending
    }
}
