/*
 * Moves a sprite object along a quadratic Bezier curve from a start point to a target, one step
 * per fixed update, and then tells its listeners. Play restarts the move. Interrupt stops it,
 * hides the object, drops every AnimationEnd subscriber and raises AnimationReset. When a move
 * finishes, the one-shot endCall runs and is cleared, and one fixed step later AnimationEnd and
 * AnimationReset fire.
 */
using UnityEngine;
using System.Collections;
using System;

public class CurvedAnimation : MonoBehaviour {

	public SpriteRenderer _renderer;
	/// <summary>
	/// If no renderer was assigned, the first read falls back to the SpriteRenderer on the same
	/// object.
	/// </summary>
	public SpriteRenderer mRenderer {
		get {
			if (_renderer == null) {
				_renderer = GetComponent<SpriteRenderer> ();
			}
			return _renderer;
		}
	}

	IEnumerator AnimationReference;

	public delegate void CurrencyDelegate (CurvedAnimation particle);
	public event CurrencyDelegate AnimationEnd;
    public event CurrencyDelegate AnimationReset;

	public GameObject[] particles;
    public Action endCall;
    public float speed = 0.04f;

	public void Play (Vector3 StartPosition, Vector3 TargetPosition, Sprite iSprite) {
		if (AnimationReference != null)
			StopCoroutine (AnimationReference);

		AnimationReference = AnimationRoutine (StartPosition, TargetPosition);

		gameObject.SetActive (true);
		StartCoroutine (AnimationReference);
	}

    public void Interrupt()
    {
        if (gameObject.activeInHierarchy)
        {
            StopAllCoroutines();
            gameObject.SetActive(false);

            AnimationEnd = null;

            if (AnimationReset != null)
                AnimationReset(this);
        }
    }
	/// <summary>
	/// One wait object shared by every instance and reused for each step.
	/// </summary>
	static UnityEngine.WaitForFixedUpdate fixedWait = new WaitForFixedUpdate();
    IEnumerator AnimationRoutine (Vector3 StartPosition, Vector3 TargetPosition) {
        float ForcedFinishTime = Time.time + 3f;
        float t = 0;

        // The control point is the start shifted sideways by up to 3 units either way, so each
        // flight bends to a random side.
        Vector3 RadiusPosition = new Vector3(StartPosition.x - UnityEngine.Random.Range(-3f, 3f), StartPosition.y, StartPosition.z);

        transform.position = StartPosition;

        // With speed 0.04 the curve is sampled about 25 times on its way from t = 0 to t = 1.
        while (t <= 1f) {

            float xPoint = (1 - t) * (1 - t) * StartPosition.x + 2 * (1 - t) * (t * RadiusPosition.x) + t * t * TargetPosition.x;
            float yPoint = (1 - t) * (1 - t) * StartPosition.y + 2 * (1 - t) * (t * RadiusPosition.y) + t * t * TargetPosition.y;

            transform.position = new Vector3(xPoint, yPoint, transform.position.z);

            t += speed;

            // After 3 seconds of game time the loop stops wherever the object is, and the end
            // notifications still follow.
            if (Time.time > ForcedFinishTime)
            {
                break;
            }
            yield return fixedWait;
        }

        if (endCall != null)
        {
            endCall();
            endCall = null;
        }
        yield return fixedWait;

		if (AnimationEnd != null)
			AnimationEnd (this);

        if (AnimationReset != null)
            AnimationReset(this);

        AnimationReference = null;
	}
}
