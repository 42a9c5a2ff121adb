/*
 * Pans the camera sideways by dragging. OnDrag moves the camera against the pointer and builds up
 * a velocity, OnPointerUp turns that velocity into a fading glide, and OnPointerDown stops any
 * glide. The static Locked flag blocks both the drag and the glide, but it does not block the stop
 * on press.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;

public class CameraDrag : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IDragHandler	
{
	static bool _Locked = false;
	public Camera mCamera;
	/// <summary>
	/// Static, so locking one dragger locks them all.
	/// </summary>
	public static bool Locked { get { return _Locked; } set { _Locked = value; } }

	public CanvasGroup MainCanvasGroup;
	private Vector3 oldMousePos;
	public float limitMinX = -10;
	public float limitMaxX = 10;
	private Vector2 slideVector;
	public float slideForce = 0.3f;
	public float maxSlideMagnitude = 0.15f;
	public Collider2D mCollider;
	/// <summary>
	/// Static, and filled by the first instance whose Awake finds it empty.
	/// </summary>
	public static BoxCollider2D boxColl;
	private float aspectRatio = 50f;

	private void Awake()
	{
		if (mCamera == null)
			mCamera = Camera.main;

		if (boxColl == null)
			boxColl = GetComponent<BoxCollider2D>();

	}

	private void UpdateBoundsOnRoom()
	{
		aspectRatio = (float)Screen.width / Screen.height;
	}

	/// <summary>
	/// Started and stopped by name, so StopCoroutine("Slide") can reach it. Each frame the camera
	/// moves by the velocity, which then keeps 95% of its size. A glide that starts at 0.15 ends
	/// after 22 frames, when the size drops below 0.05.
	/// </summary>
	IEnumerator Slide()
	{
		while (slideVector.magnitude > 0.05f)
		{
			mCamera.transform.position = new Vector3(Mathf.Clamp(mCamera.transform.position.x - slideVector.x, limitMinX, limitMaxX), mCamera.transform.position.y, mCamera.transform.position.z);
			slideVector *= 0.95f;
			yield return null;
		}
                yield return null;
	}

        public void OnPointerDown(PointerEventData eventData)
        {
                oldMousePos = Input.mousePosition;
                slideVector = Vector2.zero;
                // Stopping the glide here lets a new press catch the camera mid-glide.
                StopCoroutine("Slide");
        }

        public void OnPointerUp(PointerEventData eventData)
        {
                if (!Locked)
                {
                        // For example, a velocity of 1.0 scales to 0.3 and is then capped at 0.15
                        // world units per frame.
                        slideVector *= slideForce;
                        if (slideVector.magnitude > maxSlideMagnitude)
                        {
                                slideVector = slideVector.normalized * maxSlideMagnitude;
                        }

                        StartCoroutine("Slide");
                }
        }

        public void OnDrag(PointerEventData eventData)
        {
                if (!Locked)
                {
                        Vector3 mouseChange = Input.mousePosition - oldMousePos;
                        oldMousePos = Input.mousePosition;
                        // Each pixel of pointer motion moves the camera by maxSlideMagnitude
                        // units, opposite to the drag and clamped to the x limits, while y and z
                        // stay fixed.
                        mCamera.transform.position = new Vector3(Mathf.Clamp(mCamera.transform.position.x - mouseChange.x * maxSlideMagnitude, limitMinX, limitMaxX), mCamera.transform.position.y, mCamera.transform.position.z);
                        // The old velocity is cut to a quarter on each drag event so the glide
                        // follows the latest motion, and new pixels add at one hundredth.
                        slideVector *= 0.25f;
                        slideVector += (Vector2)mouseChange * 0.01f;
                }
        }
}
