/*
 * Each LateUpdate, copies PlayerPos's x and z onto this object, so it follows the target
 * horizontally.
 */
using System;
using UnityEngine;

[Serializable]
public class Sky_KeepPosOnPlayer : MonoBehaviour
{
	public Transform PlayerPos;
	public string TargetTagName;

	public virtual void  Start()
	{
	}
	
	public virtual void  LateUpdate()
	{
		// With no target assigned, the object stays where it is.
		if (PlayerPos==null)
		{
			return;
		}
		// Y is never written, so the object keeps its own height.
		Vector3 position = transform.position;
		position.x = PlayerPos.transform.position.x;
		transform.position = position;
		position = transform.position;
		position.z = PlayerPos.transform.position.z;
		transform.position = position;
	}
	
	public virtual void  Main()
	{
	}
}
