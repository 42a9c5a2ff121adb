/*
 * A Timeline track that adds or removes a ProCamera2D target when playback passes the start of a
 * clip. The track hands each clip asset its TimelineClip. Each clip builds a behaviour copied from
 * its template, carrying that clip and the resolved target transform. Each frame, the mixer
 * compares the root time with every clip start to decide when to fire the action. Only the start
 * time is read, so clip length has no effect.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Com.LuisPedroFonseca.ProCamera2D;
using UnityEngine.Playables;
using UnityEngine.Timeline;

[Serializable]
public class PC2DAddOrRemoveCameraTargetBehaviour : PlayableBehaviour
{
    public Transform cameraTarget;
    public PC2DAddOrRemoveCameraTarget action;

    public TimelineClip ClipReference { get; set; }

    public float ClipStartTime { get { return (float)ClipReference.start; } }

    public override void OnGraphStart(Playable playable)
    {
        // Renames the clip to match its action when the graph starts.
        ClipReference.displayName = action == PC2DAddOrRemoveCameraTarget.AddCameraTarget ? "Add Camera Target" : "Remove Camera Target";
        base.OnGraphStart(playable);
    }
}

[Serializable]
public class PC2DAddOrRemoveCameraTargetClip : PlayableAsset, ITimelineClipAsset
{
    public PC2DAddOrRemoveCameraTargetBehaviour template = new PC2DAddOrRemoveCameraTargetBehaviour();
    public ExposedReference<Transform> cameraTarget;

    public TimelineClip ClipReference { get; set; }

    /// <summary>
    /// ClipCaps.None gives the clip no blending, looping or speed control.
    /// </summary>
    public ClipCaps clipCaps
    {
        get { return ClipCaps.None; }
    }

    public override Playable CreatePlayable(PlayableGraph graph, GameObject owner)
    {
        var playable = ScriptPlayable<PC2DAddOrRemoveCameraTargetBehaviour>.Create(graph, template);
        PC2DAddOrRemoveCameraTargetBehaviour clone = playable.GetBehaviour();
        clone.ClipReference = ClipReference;
        // The exposed reference is resolved through the graph's resolver, so the transform comes
        // from the scene that plays the timeline.
        clone.cameraTarget = cameraTarget.Resolve(graph.GetResolver());
        return playable;
    }
}

public class PC2DAddOrRemoveCameraTargetMixerBehaviour : PlayableBehaviour
{
    float _currentTime;

    public override void ProcessFrame(Playable playable, FrameData info, object playerData)
    {
        int inputCount = playable.GetInputCount();

        var root = playable.GetGraph<Playable>().GetRootPlayable(0);
        var currentTimeRoot = (float)root.GetTime();

        for (int i = 0; i < inputCount; i++)
        {
            var inputPlayable = (ScriptPlayable<PC2DAddOrRemoveCameraTargetBehaviour>)playable.GetInput(i);
            PC2DAddOrRemoveCameraTargetBehaviour clip = inputPlayable.GetBehaviour();

            if (Application.isPlaying)
            {
                // Fires once when the root time crosses a clip start between two frames. For
                // example, a start of 2.0 fires when the last frame was 1.98 and this one is 2.01.
                // A clip at 0 fires on the first frame past 0, and seeking back before a start
                // lets it fire again. This only happens in play mode.
                if (_currentTime <= clip.ClipStartTime && currentTimeRoot > clip.ClipStartTime)
                {
                    if (clip.action == PC2DAddOrRemoveCameraTarget.AddCameraTarget)
                        ProCamera2D.Instance.AddCameraTarget(clip.cameraTarget, 1, 1);
                    else
                        ProCamera2D.Instance.RemoveCameraTarget(clip.cameraTarget, 0);
                }
            }
        }

        // The time is stored after all inputs are checked, so every clip compares against the same
        // previous frame.
        _currentTime = currentTimeRoot;
    }
}

[TrackClipType(typeof(PC2DAddOrRemoveCameraTargetClip))]
[TrackColor(1f, 0.000f, 0.3403339f)]
public class PC2DAddOrRemoveCameraTargetTrack : TrackAsset
{
    public override Playable CreateTrackMixer(PlayableGraph graph, GameObject go, int inputCount)
    {
        // Gives each clip asset its TimelineClip, which CreatePlayable passes to the behaviour for
        // the start time and the display name.
        foreach (TimelineClip clip in GetClips())
        {
            PC2DAddOrRemoveCameraTargetClip currentClip = clip.asset as PC2DAddOrRemoveCameraTargetClip;
            if (currentClip != null)
                currentClip.ClipReference = clip;
        }

        return ScriptPlayable<PC2DAddOrRemoveCameraTargetMixerBehaviour>.Create(graph, inputCount);
    }
}
