/*
 * When this object is clicked, spawns a random effect from FX at its position and rotation. The
 * effect goes under this object's parent, and then this object is destroyed.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class MiniGame_ExplosionSibl_FX : MonoBehaviour
{
	public GameObject[] FX;
	private Transform Parent;

	public virtual void  Start()
	{
		// The parent is cached at start so the effect can still be placed there.
		Parent = transform.parent;
	}
	
	public virtual void  OnMouseDown()
	{
		GameObject explosion = Instantiate(FX[UnityEngine.Random.Range(0, Extensions.get_length(FX))], transform.position, transform.rotation);
		explosion.transform.parent = Parent;
		Destroy(gameObject);
	}
	
	public virtual void  Main()
	{
	}
}
