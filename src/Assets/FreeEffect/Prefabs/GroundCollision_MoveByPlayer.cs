/*
 * Each frame, copies the target's world X and Z onto this object and leaves its own Y unchanged,
 * so it stays under the target. When no target is assigned, it uses the first object tagged
 * "Player".
 */
using System;
using UnityEngine;

[Serializable]
public class GroundCollision_MoveByPlayer : MonoBehaviour
{
	public Transform TargetPos;

	public virtual void  Start()
	{
		if (!TargetPos)
		{
			GameObject[] players = GameObject.FindGameObjectsWithTag("Player");
			TargetPos = players[0].transform;
		}
	}
	
	public virtual void  Update()
	{
		Vector3 position = transform.position;
		position.x = TargetPos.position.x;
		transform.position = position;
		position = transform.position;
		position.z = TargetPos.position.z;
		transform.position = position;
	}
	
	public virtual void  Main()
	{
	}
}
