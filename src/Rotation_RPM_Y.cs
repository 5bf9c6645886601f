/*
 * Spins the object about its local Y axis at RPM revolutions per minute.
 */
using System;
using UnityEngine;

[Serializable]
public class Rotation_RPM_Y : MonoBehaviour
{
	public float RPM;

	public Rotation_RPM_Y()
	{
		RPM = 10f;
	}

	public virtual void Update()
	{
		// 6 = 360/60 degrees per second per RPM.
		transform.Rotate(0f, 6f * RPM * Time.deltaTime, 0f);
	}

	public virtual void Main()
	{
	}
}
