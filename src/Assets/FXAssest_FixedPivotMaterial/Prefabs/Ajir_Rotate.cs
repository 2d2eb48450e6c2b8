/*
 * Spins the object about its local Z axis by Speed degrees every frame, so the turning rate rises
 * and falls with frame rate.
 */
using System;
using UnityEngine;

[Serializable]
public class Ajir_Rotate : MonoBehaviour
{
	public float Speed;
	public Ajir_Rotate()
	{
		Speed = 1f;
	}

	public virtual void  Start()
	{
	}
	
	public virtual void  Update()
	{
		float z = transform.localEulerAngles.z + Speed;
		var vector = transform.localEulerAngles;
		vector.z = z;
		transform.localEulerAngles=vector;
    }
	
	public virtual void  Main()
	{
	}
}
