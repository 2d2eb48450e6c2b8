/*
 * Four seconds after start, parents this object under the first object tagged "Enemy", so from
 * then on it moves with that object.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.AI;

[Serializable]
public class Attach_ToEnemy : MonoBehaviour
{
	private Transform Enemy;
	private NavMeshAgent Agent;
	private float TimerStep;
	public Attach_ToEnemy()
	{
	}

	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(4);
        Enemy = GameObject.FindGameObjectsWithTag("Enemy")[0].transform;
		transform.parent = Enemy.transform;
	}
	
	public virtual void  Main()
	{
	}
}
