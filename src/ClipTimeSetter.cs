using UnityEngine;

public class ClipTimeSetter : MonoBehaviour {

    public Animator clipAnimator;

    public int Layer;

    public float Current, Target;

    public string ClipName = "Cook Ultimate Particle";


    public void SetClipTime(float newLevel)
    {
        // Targets of 1 or more are ignored, so the clip never aims past its end.
        if (newLevel < 1f)
        { 
                    Target = newLevel;
        }
    }


    /// <summary>
    /// Moves toward the target in fixed steps, 0.015 up and 0.025 down. Because of that step size
    /// Current rarely lands exactly on Target, so it can keep overshooting and replaying the clip.
    /// </summary>
    void FixedUpdate() {

        if (Current != Target)
        {
            if (Current < Target)
            {
                Current += .015f;
            }
            else
            {
                Current -= .025f;
            }

            Current = Mathf.Clamp(Current, 0f, 1f);

            
            clipAnimator.Play(ClipName, Layer, Current);

        }
               
	}
}
