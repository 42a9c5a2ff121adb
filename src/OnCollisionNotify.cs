/*
 * Stores any 2D collision with an object whose tag equals the tag field, then invokes OnCollision
 * so listeners can read it.
 */
using UnityEngine;
using UnityEngine.Events;

public class OnCollisionNotify : MonoBehaviour 
{
    public UnityEvent OnCollision;
    public Collision2D lastCollData;
    public string tag = "Goal";

    void OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.gameObject.tag == tag)
        {
            lastCollData = coll;
            if(OnCollision != null)
                OnCollision.Invoke();
        }
    }
}
