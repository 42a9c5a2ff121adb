/*
 * Keeps a pool of CurvedAnimation objects and flies them from a point toward either one of the
 * fixed target transforms or any given transform. SpawnParticle takes the head of the queue,
 * creating a new object when the queue is empty, sets its sprite and optional end callback,
 * removes it and starts it. When it raises AnimationEnd, EnqueueParticle hides it and puts it
 * back. SpawnBunch spreads several such spawns over time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ParticleManager : MonoBehaviour
{
    public static ParticleManager instance = null;
    public enum eParticleTarget
    {
        coins, gems, fish, book, experience, slot1, slot2, slot3, love
    }

    public CurvedAnimation prefab;

    /// <summary>
    /// Indexed by eParticleTarget cast to int, so its order has to follow that enum.
    /// </summary>
    public Transform[] ParticleTargets;
    public Sprite[] ParticleSprites;

    public Queue<CurvedAnimation> currencyPool = new Queue<CurvedAnimation>();
    public Dictionary<CurvedAnimation, ParticleSystem> eggnergyEmitters = new Dictionary<CurvedAnimation, ParticleSystem>();
    public static int ActiveEggnergies;

    /// <summary>
    /// The static instance is assigned in Start, so it is still null while other objects run Awake.
    /// </summary>
    void Start () {
        instance = this;
    }

    void CreateNewObject() {
        currencyPool.Enqueue(Instantiate(prefab, transform));
        currencyPool.Peek().transform.SetParent(transform);
        // This subscription is what returns a finished particle to the pool.
        currencyPool.Peek().AnimationEnd += EnqueueParticle;
    }

    IEnumerator SpawnBunchRoutine(int steps,  Vector3 position, Sprite iSprite, eParticleTarget Target, float delay = 0.1f, System.Action endCallback = null, System.Action intervalCallback = null, System.Action spawnCallback = null)
    {
        for(int i = 0; i < steps; i ++)
        {
            // Only the last spawn gets endCallback and the earlier ones get intervalCallback: with
            // 3 steps, spawns 0 and 1 carry intervalCallback and spawn 2 carries endCallback. Zero
            // steps spawns nothing.
            if (i == steps - 1)
            {
                if (endCallback != null)
                    instance.SpawnParticle(position, iSprite, Target, endCallback);
                else
                    instance.SpawnParticle(position, iSprite, Target);
            } else
            {
                if (intervalCallback != null)
                    instance.SpawnParticle(position, iSprite, Target, intervalCallback);
                else
                    instance.SpawnParticle(position, iSprite, Target);
            }

            if (spawnCallback != null)
                spawnCallback();

            yield return new WaitForSeconds(delay);
        }
    }

    public void SpawnBunch(int steps, Vector3 ImagePosition, Sprite iSprite, eParticleTarget Target, float delay = 0.1f, System.Action endCallback = null, System.Action intervalCallback = null, System.Action spawnCallback = null)
    {
        StartCoroutine(SpawnBunchRoutine(steps, ImagePosition, iSprite, Target, delay, endCallback, intervalCallback, spawnCallback));
    }

    public void SpawnParticle(Vector3 origin, Sprite iSprite, eParticleTarget target, System.Action endCallBack = null)
    {
        // Does nothing while this object is inactive.
        if (!transform.gameObject.activeSelf)
            return;

        if (currencyPool.Count == 0)
            CreateNewObject();

        if (endCallBack != null)
            currencyPool.Peek().endCall = endCallBack;

        if (iSprite != null)
            currencyPool.Peek().mRenderer.sprite = iSprite;

        currencyPool.Dequeue().Play(origin, ParticleTargets[(int)target].position, iSprite);
    }

    public void SpawnParticle(Vector3 origin, Sprite iSprite, Transform target, System.Action endCallBack = null)
    {
        if (currencyPool.Count == 0) 
            CreateNewObject();

        if (endCallBack != null)
            currencyPool.Peek().endCall = endCallBack;

        if (iSprite != null)
            currencyPool.Peek().mRenderer.sprite = iSprite;

        currencyPool.Dequeue().Play(origin, target.position, iSprite);
    }

    void EnqueueParticle(CurvedAnimation lAnimation) {
        lAnimation.gameObject.SetActive(false);
        currencyPool.Enqueue(lAnimation);
    }
}
