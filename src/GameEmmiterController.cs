/*
 * Singleton that moves the particle system picked by an eEmitterType index to a given point and
 * emits a burst there.
 */
using UnityEngine;

public class GameEmmiterController : MonoBehaviour
{
	public ParticleSystem[] emitters;
	public static GameEmmiterController instance;

	void Awake ()
	{
		instance = this;
	}

	public void EmmitAtPosition (eEmitterType emiterType, Vector3 position, int Quantity = 1)
	{
		emitters [(int)emiterType].transform.position = position;
		emitters [(int)emiterType].Emit (Quantity);
	}
}
