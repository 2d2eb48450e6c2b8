/*
 * Sets the material's horizontal texture tiling to the object's absolute X scale times
 * UtileMultiply.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Texture_ModifyUV : MonoBehaviour
{
	public float UtileMultiply;
	public Texture_ModifyUV()
	{
		UtileMultiply = 0.3f;
	}

	public virtual IEnumerator Start()
	{
		// The one-frame wait lets other Start code set the scale first. For example, X scale -10
		// with 0.3 gives tiling 3.
		yield return null;
		float scaleX = Mathf.Abs(transform.localScale.x) * UtileMultiply;
		Vector2 scale = GetComponent<Renderer>().material.mainTextureScale;
		scale.x = scaleX;
		GetComponent<Renderer>().material.mainTextureScale = scale;
	}
	
	public virtual void  Main()
	{
		
	}
}
