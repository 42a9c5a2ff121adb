using UnityEngine;

public class ClipTimeSetter : MonoBehaviour {

    public Animator clipAnimator;

    public int Layer;

    public float Current, Target;

    public string ClipName = "Cook Ultimate Particle";


    public void SetClipTime(float newLevel)
    {
        // Targets of 1 or more are ignored and those below 0 aim at 0, so the clip never aims
        // outside its length.
        if (newLevel < 1f)
        { 
                    Target = Mathf.Clamp01(newLevel);
        }
    }


    /// <summary>
    /// Moves toward the target in fixed steps, 0.015 up and 0.025 down, stopping on Target.
    /// </summary>
    void FixedUpdate() {

        if (Current != Target)
        {
            if (Current < Target)
            {
                Current = Mathf.Clamp(Current + .015f, 0f, Target);
            }
            else
            {
                Current = Mathf.Clamp(Current - .025f, Target, 1f);
            }

            Current = Mathf.Clamp(Current, 0f, 1f);

            
            clipAnimator.Play(ClipName, Layer, Current);

        }
               
	}
}
