/*
 * Spins the object about its local Z axis at RPM revolutions per minute.
 */
using System;
using UnityEngine;

[Serializable]
public class Rotation_RPM_Z : MonoBehaviour
{
	public float RPM;

	public Rotation_RPM_Z()
	{
		RPM = 10f;
	}

	public virtual void Update()
	{
		// 6 = 360/60 degrees per second per RPM.
		transform.Rotate(0f, 0f, 6f * RPM * Time.deltaTime);
	}

	public virtual void Main()
	{
	}
}
