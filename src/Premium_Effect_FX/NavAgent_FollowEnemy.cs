/*
 * After a one-second wait, keeps steering this object's NavMeshAgent toward the first object
 * tagged "Enemy".
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.AI;

[Serializable]
public class NavAgent_FollowEnemy : MonoBehaviour
{
	private Transform Enemy;
	private NavMeshAgent Agent;
	private float TimerStep;

	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(1);
        Enemy = GameObject.FindGameObjectsWithTag("Enemy")[0].transform;
        Agent = GetComponent<NavMeshAgent>();
	}
	
	public virtual void  Update()
	{
		// Until Start sets Agent, nothing happens. TimerStep starts at 0 and lags Time.time, so
		// paths update every frame until it catches up, then about once a second.
		if (!(Time.time <= TimerStep) && Agent)
		{
			Agent.SetDestination(Enemy.transform.position);
			TimerStep += 1;
		}
	}
	
	public virtual void  Main()
	{
	}
}
