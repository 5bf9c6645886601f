/*
 * Turns particle emission on while a camera sees this object's renderer and off otherwise, using
 * the ParticleSystem on the same GameObject.
 */
using System;
using UnityEngine;

[Serializable]
public class ParticleEmitonVisible : MonoBehaviour
{
	public bool onoff;

	public ParticleSystem Particle;

	public virtual void Start()
	{
		Particle = GetComponent<ParticleSystem>();
		// Emission starts off, so nothing spawns before the first OnBecameVisible.
		Particle.enableEmission = false;
	}

	public virtual void OnBecameVisible()
	{
		onoff = true;
		Particle.enableEmission = true;
		Particle.Play();
	}

	public virtual void OnBecameInvisible()
	{
		onoff = false;
		Particle.enableEmission = false;
		Particle.Play();
	}

	public virtual void Main()
	{
	}
}
