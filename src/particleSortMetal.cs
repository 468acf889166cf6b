/*
 * At start this sets the particle emitter's renderer to sorting order 6.
 */
using UnityEngine;

public class particleSortMetal : MonoBehaviour 
{
	public virtual void Start()
	{
		GetComponent<ParticleEmitter>().GetComponent<Renderer>().sortingOrder = 6;
	}
}
