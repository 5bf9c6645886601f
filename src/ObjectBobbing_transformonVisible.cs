/*
 * Animates the object's local scale with Perlin noise while a camera sees its renderer, and
 * freezes it at its last value otherwise. Start picks random per-axis noise speeds in the motion
 * range; the visibility callbacks set onoff, which Update checks each frame.
 */
using System;
using UnityEngine;

[Serializable]
public class ObjectBobbing_transformonVisible : MonoBehaviour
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

	public ObjectBobbing_transformonVisible()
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
	}

	public virtual void OnBecameVisible()
	{
		onoff = true;
	}

	public virtual void OnBecameInvisible()
	{
		onoff = false;
	}

	public virtual void Update()
	{
		if (onoff)
		{
			// Each factor is its scale times noise sampled at Time.time times a speed; height uses
			// xScale yet is written to y, and the result replaces the current scale outright.
			float height = heightScale * Mathf.PerlinNoise(Time.time * xScale, 0f);
			float wide = wideScale * Mathf.PerlinNoise(Time.time * yScale, 0f);
			float far = farScale * Mathf.PerlinNoise(Time.time * zScale, 0f);
			Vector3 localScale = transform.localScale;
			localScale.y = height;
			localScale.x = wide;
			localScale.z = far;
			transform.localScale = localScale;
		}
	}

	public virtual void Main()
	{
	}
}
