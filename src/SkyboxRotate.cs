/*
 * Rotates the scene's skybox material by Amount per second through its _Rotation shader property.
 */
using System;
using UnityEngine;

[Serializable]
public class SkyboxRotate : MonoBehaviour
{
	public Material Sky;

	public float Rot;

	public float Amount;

	public virtual void Start()
	{
		Sky = RenderSettings.skybox;
	}

	public virtual void Update()
	{
		// Rot keeps growing across frames, and Sky is set in Start before this runs.
		Rot += Amount * Time.deltaTime;
		Sky.SetFloat("_Rotation", Rot);
	}

	public virtual void Main()
	{
	}
}
