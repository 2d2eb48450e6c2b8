/*
 * Keeps a marker facing the object tagged "Player" and scales it with distance. Beyond
 * MaxDistanceShow it hides its child renderer, and nearer in it fades the tint alpha.
 */
using System;
using UnityEngine;

[Serializable]
public class Arrow_EnmyHead : MonoBehaviour
{
	public float ScaleFactor;
	public float MaxScale;
	public float MinScale;
	public float MaxDistanceShow;
	public float MinDistanceShow;
	
	private Material Mat;
	private Color Col;
	private Transform Cam;
	private float Dist;
	private bool Switch;
	public Arrow_EnmyHead()
	{
		MaxScale = 10;
		MinScale = 10;
		MaxDistanceShow = 150;
		MinDistanceShow = 20;
		Switch = true;
	}

	public virtual void  Start()
	{
		Cam = GameObject.FindGameObjectWithTag("Player").transform;
		transform.localScale = ScaleFactor * Vector3.one * MaxScale;
		Mat = GetComponentInChildren<Renderer>().material;
		if (Mat)
		{
			Col = Mat.GetColor("_TintColor");
		}
	}
	
	public virtual void  Update()
	{
		Dist = Vector3.Distance(Cam.position, transform.position);
		// Scale follows ScaleFactor * Dist only while that product lies strictly between MinScale
		// and MaxScale; outside that band the last scale is kept. With the defaults MinScale =
		// MaxScale = 10 the band is empty.
		if (!(ScaleFactor * Dist >= MaxScale))
		{
			if (!(ScaleFactor * Dist <= MinScale))
			{
				transform.localScale = ScaleFactor * Vector3.one * Dist;
			}
		}
		// Switch records whether the renderer is shown, so each toggle happens once per crossing
		// of MaxDistanceShow instead of every frame.
		if (!(Dist <= MaxDistanceShow) && Switch)
		{
			GetComponentInChildren<Renderer>().enabled = false;
			Switch = false;
		}
		if (!(Dist >= MaxDistanceShow) && !Switch)
		{
			GetComponentInChildren<Renderer>().enabled = true;
			Switch = true;
		}
		if (Mat && Switch)
		{
			// Outside MinDistanceShow, alpha falls linearly toward 0 at MaxDistanceShow: with the
			// defaults, Dist 85 gives (150 - 85) / 150 ≈ 0.43. Inside it, Dist 10 gives 10 / 20 -
			// 0.25 = 0.25.
			if (!(Dist <= MinDistanceShow))
			{
				Col.a = (MaxDistanceShow - Dist) / MaxDistanceShow;
				Mat.SetColor("_TintColor", Col);
			}
			else
			{
				Col.a = Dist / MinDistanceShow - 0.25f;
				Mat.SetColor("_TintColor", Col);
			}
		}
		transform.LookAt(Cam, Vector3.up);
	}
	
	public virtual void  Main()
	{
	}
}
