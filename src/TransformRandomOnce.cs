/*
 * Gives the object a random local scale once, in Start, and leaves it unchanged afterwards. Random
 * values in the motion range serve as Perlin noise sample points instead of speeds, and each
 * result times its scale factor replaces one scale component.
 */
using System;
using UnityEngine;

[Serializable]
public class TransformRandomOnce : MonoBehaviour
{
	public bool onoff;

	public float heightScale;

	public float wideScale;

	public float farScale;

	public float xScale;

	public float yScale;

	public float zScale;

	public float MotionMaxScale;

	public float MotionMinScale;

	public TransformRandomOnce()
	{
		heightScale = 1f;
		wideScale = 1f;
		farScale = 1f;
		xScale = 1f;
		yScale = 1f;
		zScale = 1f;
		MotionMaxScale = 1f;
		MotionMinScale = 0.01f;
	}

	public virtual void Start()
	{
		xScale = UnityEngine.Random.Range(MotionMinScale, MotionMaxScale);
		yScale = UnityEngine.Random.Range(MotionMinScale, MotionMaxScale);
		zScale = UnityEngine.Random.Range(MotionMinScale, MotionMaxScale);
		// No Time.time here: noise is sampled once at the random value itself, so with scales of 1
		// each component ends roughly between 0 and 1.
		float height = heightScale * Mathf.PerlinNoise(xScale, 0f);
		float wide = wideScale * Mathf.PerlinNoise(yScale, 0f);
		float far = farScale * Mathf.PerlinNoise(zScale, 0f);
		Vector3 localScale = transform.localScale;
		localScale.y = height;
		localScale.x = wide;
		localScale.z = far;
		transform.localScale = localScale;
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
