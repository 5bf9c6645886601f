/*
 * Moves the object's local position along Perlin noise curves, but only while a camera sees its
 * renderer. Start picks a random noise speed per axis, the visibility callbacks set onoff, and
 * Update checks it each frame before sampling and writing.
 */
using System;
using UnityEngine;

[Serializable]
public class ObjectBobbing_PositiononVisible : MonoBehaviour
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

	public ObjectBobbing_PositiononVisible()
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
		// Float Random.Range includes both ends, so each speed lies in [MotionMinScale,
		// MotionMaxScale] and separate copies drift out of step.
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
			// Each axis is its scale times noise sampled at Time.time times its speed, e.g. speed
			// 0.5 at 4 seconds samples at 2; the result replaces the local position rather than
			// offsetting it.
			float height = heightScale * Mathf.PerlinNoise(Time.time * xScale, 0f);
			float wide = wideScale * Mathf.PerlinNoise(Time.time * yScale, 0f);
			float far = farScale * Mathf.PerlinNoise(Time.time * zScale, 0f);
			Vector3 position = transform.localPosition;
			position.y = height;
			position.x = wide;
			position.z = far;
			transform.localPosition = position;
		}
	}

	public virtual void Main()
	{
	}
}
