/*
 * Destroys its GameObject once summed frame time passes TimeDestroy, which defaults to 100
 * seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class DestroyThis_ByTime : MonoBehaviour
{
	public float TimeDestroy;
	
	private float Counter;
	public DestroyThis_ByTime()
	{
		TimeDestroy = 100;
	}

	public virtual void  Start()
	{
	}
	
	public virtual void  Update()
	{
		Counter += Time.deltaTime;
		// Reaching exactly TimeDestroy is not enough; it must be exceeded.
		if (!(Counter <= TimeDestroy))
		{
			Destroy(gameObject);
		}
	}
	
	public virtual void  Main()
	{
	}
}
