/*
 * Bounces the ball off the bunny: a trigger contact with a Player-tagged collider resets the
 * ball's velocity, pushes it up and to a random side, and plays the bunny's hit animation.
 */
using UnityEngine;

public class BallCatcher : MonoBehaviour
{
    public Rigidbody2D rBody;
    private void OnTriggerEnter2D(Collider2D other)
    {
        Debug.Log(other.name);

        if (other.CompareTag("Player"))
        {
            rBody.velocity = Vector2.zero;
            // Random.Range with ints excludes the top, so 0–49 out of 0–99 gives even odds for
            // each side.
            if (Random.Range(0, 100) < 50)
            {
                // Velocity is zeroed first so every bounce has the same strength: x runs from 55
                // to 550 and y is always 550.
                rBody.AddForce(new Vector2(Random.Range(0.1f, 1), 1) * 550);
            }
            else
            {
                rBody.AddForce(new Vector2(-Random.Range(0.1f, 1), 1) * 550);
            }

            BunnyAnimator.SetTrigger("Hitted");
        }
    }

	public Animator BunnyAnimator;

}
