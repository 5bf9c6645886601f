/*
 * Spins the object about its local X axis at RPM revolutions per minute.
 */
using System;
using UnityEngine;

[Serializable]
public class Rotation_RPM_X : MonoBehaviour
{
	public float RPM;

	public Rotation_RPM_X()
	{
		RPM = 10f;
	}

	public virtual void Update()
	{
		// 6 = 360/60 degrees per second per RPM.
		transform.Rotate(6f * RPM * Time.deltaTime, 0f, 0f);
	}

	public virtual void Main()
	{
	}
}
