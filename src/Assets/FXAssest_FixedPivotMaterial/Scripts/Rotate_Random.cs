/*
 * Swings the local rotation and scale back and forth on one shared sine wave of Time.time * Speed.
 * Each axis is shifted by its own random offset, picked once in Start.
 */
using System;
using UnityEngine;

[Serializable]
public class Rotate_Random : MonoBehaviour
{
	public float Speed;
	public int MaxXangle;
	public int MaxYangle;
	public int MaxZangle;
	public int Xoffset;
	public int Yoffset;
	public int Zoffset;
	public float ScaleRandom;
	
	private float Xrot;
	private float Yrot;
	private float Zrot;
	private Vector3 ScaleInit;
	public Rotate_Random()
	{
		Speed = 1f;
		MaxXangle = 360;
		MaxYangle = 360;
		MaxZangle = 360;
		Xoffset = 180;
		Yoffset = 150;
		Zoffset = 120;
	}

	public virtual void  Start()
	{
		// These picks replace whatever offsets the constructor or inspector set.
		Xoffset = UnityEngine.Random.Range(0, MaxXangle);
		Yoffset = UnityEngine.Random.Range(0, MaxYangle);
		Zoffset = UnityEngine.Random.Range(0, MaxZangle);
		this.ScaleInit = transform.localScale;
	}
	
	public virtual void  Update()
	{
		// Each angle swings ±MaxXangle around its offset. For example, MaxXangle 360 with Xoffset
		// 90 spans -270 to 450 degrees.
		this.Xrot = MaxXangle * Mathf.Sin(Time.time * Speed) + Xoffset;
		this.Yrot = MaxYangle * Mathf.Sin(Time.time * Speed) + Yoffset;
		this.Zrot = MaxZangle * Mathf.Sin(Time.time * Speed) + Zoffset;
		this.transform.localEulerAngles = new Vector3(Xrot, Yrot, Zrot);
		// Every axis grows and shrinks by up to ScaleRandom around the size captured in Start.
		this.transform.localScale = ScaleInit + ScaleRandom * Mathf.Sin(Time.time * Speed) * Vector3.one;
	}
	
	public virtual void  Main()
	{
	}
}
