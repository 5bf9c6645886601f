/*
 * Spins the object about its own Y axis at RPM revolutions per minute.
 */
using System;
using UnityEngine;

[Serializable]
public class Objectbobbing_RotationPure : MonoBehaviour
{
	public float RPM;

	public Objectbobbing_RotationPure()
	{
		RPM = 10f;
	}

	public virtual void Update()
	{
		// 6 degrees per second per RPM (360/60), so RPM 10 gives 60 degrees per second.
		transform.Rotate(0f, 6f * RPM * Time.deltaTime, 0f);
	}

	public virtual void Main()
	{
	}
}
