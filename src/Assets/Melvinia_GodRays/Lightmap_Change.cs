/*
 * At Start, replaces the scene's first lightmap slot with map as its color texture and points this
 * object's Renderer at that slot.
 */
using System;
using UnityEngine;

[Serializable]
public class Lightmap_Change : MonoBehaviour
{
	public Texture2D map;

	public virtual void  Start()
	{
		LightmapData[] lightmaps = LightmapSettings.lightmaps;
		LightmapData data = new LightmapData();
		data.lightmapColor = map;
		lightmaps[0] = data;
		gameObject.GetComponent<Renderer>().lightmapIndex = 0;
		LightmapSettings.lightmaps = lightmaps;
	}
	
	public virtual void  Main()
	{
	}
}
