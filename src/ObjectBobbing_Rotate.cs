/*
 * Drives the object's local rotation quaternion from Perlin noise every frame, with no visibility
 * check. Start picks a random noise speed per axis between MotionMinScale and MotionMaxScale, and
 * Update samples noise at Time.time times each speed.
 */
using System;
using UnityEngine;

[Serializable]
public class ObjectBobbing_Rotate : MonoBehaviour
{
	public float heightScale;

	public float wideScale;

	public float farScale;

	public float xScale;

	public float yScale;

	public float zScale;

	public float MotionMaxScale;

	public float MotionMinScale;

	public ObjectBobbing_Rotate()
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

	public virtual void Update()
	{
		float height = heightScale * Mathf.PerlinNoise(Time.time * xScale, 0f);
		float wide = wideScale * Mathf.PerlinNoise(Time.time * yScale, 0f);
		float far = farScale * Mathf.PerlinNoise(Time.time * zScale, 0f);
		// The scaled noise values go straight into the quaternion's x, y and z components, while w
		// keeps its current value.
		Quaternion localRotation = transform.localRotation;
		localRotation.y = height;
		localRotation.x = wide;
		localRotation.z = far;
		transform.localRotation = localRotation;
	}

	public virtual void Main()
	{
	}
}
