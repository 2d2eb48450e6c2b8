/*
 * Sets this renderer's material render queue to baseQueue at start and again every frame, so any
 * other change to the queue lasts at most one frame.
 */
using System;
using UnityEngine;

[Serializable]
public class RenderQue : MonoBehaviour
{
	public int baseQueue;
	private GameObject[] Arr;
	public RenderQue()
	{
		baseQueue = 100;
	}

	public virtual void  Start()
	{
		GetComponent<Renderer>().material.renderQueue = baseQueue;
	}
	
	public virtual void  Update()
	{
		GetComponent<Renderer>().material.renderQueue = baseQueue;
	}
	
	public virtual void  Main()
	{
	}
}
