// The host's part of the stand-in engine, what Unity's player does around the game's scripts: it
// runs the loop, passes the player's taps and drags in, pauses the application, delivers physics
// and animation messages and unloads the scene. The start and the tests drive the game through it.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public static class Host
    {
        /// <summary>
        /// Every error logged since the last ClearErrors.
        /// </summary>
        public static IReadOnlyList<string> Errors
        {
            get { return Debug.errors; }
        }

        public static void ClearErrors()
        {
            Debug.errors.Clear();
        }

        public static void RunFrames(int frames)
        {
            for (int i = 0; i < frames; i++)
                Engine.Frame();
        }

        public static void RunSeconds(float seconds)
        {
            RunFrames((int)System.Math.Round(seconds / Time.fixedDeltaTime));
        }

        /// <summary>
        /// A tap on the object: a frame with the mouse press, then, on release, the click goes to
        /// the first object up its hierarchy with pointer click handlers (a Button runs its
        /// onClick), and a frame runs.
        /// </summary>
        public static void Tap(GameObject target)
        {
            Input.pressedThisFrame = true;
            Engine.Frame();
            var data = new PointerEventData();
            for (Transform t = target.transform; t != null; t = t.parent)
            {
                IPointerClickHandler[] handlers = t.gameObject.GetComponents<IPointerClickHandler>();
                if (handlers.Length == 0)
                    continue;
                foreach (IPointerClickHandler handler in handlers)
                    Guard(() => handler.OnPointerClick(data));
                break;
            }
            Engine.Frame();
        }

        /// <summary>
        /// The pointer passes over the object: its pointer enter handlers run.
        /// </summary>
        public static void Hover(GameObject target)
        {
            var data = new PointerEventData();
            foreach (IPointerEnterHandler handler in target.GetComponents<IPointerEnterHandler>())
                Guard(() => handler.OnPointerEnter(data));
            Engine.Frame();
        }

        /// <summary>
        /// Press on the object, move dx pixels over the given frames, release.
        /// </summary>
        public static void Drag(GameObject target, float dx, int frames = 5)
        {
            Input.pressedThisFrame = true;
            var data = new PointerEventData();
            foreach (IPointerDownHandler handler in target.GetComponents<IPointerDownHandler>())
                Guard(() => handler.OnPointerDown(data));
            Engine.Frame();
            for (int i = 0; i < frames; i++)
            {
                Input.mousePosition += new Vector3(dx / frames, 0, 0);
                foreach (IDragHandler handler in target.GetComponents<IDragHandler>())
                    Guard(() => handler.OnDrag(data));
                Engine.Frame();
            }
            foreach (IPointerUpHandler handler in target.GetComponents<IPointerUpHandler>())
                Guard(() => handler.OnPointerUp(data));
            Engine.Frame();
        }

        /// <summary>
        /// The animation on the object reaches an event: the method runs on its components.
        /// </summary>
        public static void AnimationEvent(GameObject target, string methodName)
        {
            target.SendMessage(methodName);
        }

        public static void Collide(GameObject target, GameObject other)
        {
            target.SendMessage("OnCollisionEnter2D", new Collision2D(other));
        }

        public static void TriggerEnter(GameObject target, Collider2D other)
        {
            target.SendMessage("OnTriggerEnter2D", other);
        }

        public static void Pause(bool paused)
        {
            Engine.SendToAll("OnApplicationPause", paused);
        }

        /// <summary>
        /// Destroys every object; saved PlayerPrefs and the game's static state stay.
        /// </summary>
        public static void UnloadScene()
        {
            Engine.Unload();
        }

        static void Guard(System.Action call)
        {
            try
            {
                call();
            }
            catch (System.Exception e)
            {
                Debug.LogException(e);
            }
        }
    }
}
