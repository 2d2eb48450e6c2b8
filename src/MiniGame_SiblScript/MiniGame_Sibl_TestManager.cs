/*
 * Runs two independent spawn clocks. Each one activates a random enemy or friend point and
 * destroys the point shown before whenever a different one is picked. Start caches the children of
 * EnemyGroup and FriendGroup; Update compares each clock with Time.time. Every enemy spawn also
 * speeds up all animation states on the first child Animation. It also shortens later enemy
 * intervals by the accumulated TempMultiply.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class MiniGame_Sibl_TestManager : MonoBehaviour
{
	public Transform EnemyGroup;
	public Transform FriendGroup;
	public Vector2 TimeEnemy;
	public Vector2 TimeFriend;
	public float multiply;
	
	private float TempMultiply;
	private Transform[] EnemyArray;
	private Transform[] FriendArray;
	private float EnemyTimer;
	private float FriendTimer;
	private GameObject CurrentEnemyPoint;
	private GameObject CurrentFriendPoint;
	public MiniGame_Sibl_TestManager()
	{
		TimeEnemy = new Vector2(4, 5);
		TimeFriend = new Vector2(4, 7);
		multiply = 1f;
		// The first enemy point appears once Time.time passes 3 s, and the first friend point
		// after 6 s.
		EnemyTimer = 3f;
		FriendTimer = 6f;
	}

	public virtual void  Start()
	{
		int enemyIndex = 0;
		EnemyArray = new Transform[EnemyGroup.childCount];
		Transform enemy;
        IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(EnemyGroup);
        while (enumerator.MoveNext())
        {
            enemy = (Transform)enumerator.Current;
            EnemyArray[enemyIndex] = enemy;
            UnityRuntimeServices.Update(enumerator, enemy);
            enemyIndex++;
        }
		int friendIndex = 0;
		FriendArray = new Transform[FriendGroup.childCount];
		Transform friend;
		IEnumerator friendEnumerator = UnityRuntimeServices.GetEnumerator(FriendGroup);
		while (friendEnumerator.MoveNext())
		{
			friend = (Transform)friendEnumerator.Current;
			FriendArray[friendIndex] = friend;
			UnityRuntimeServices.Update(friendEnumerator, friend);
			friendIndex++;
		}
	}
	
	public virtual void  Update()
	{
		if (!(EnemyTimer >= Time.time))
		{
			int index = UnityEngine.Random.Range(0, Extensions.get_length(EnemyArray));
			// A destroyed point tests false, so picking one skips this frame and tries again on
			// the next.
			if (EnemyArray[index])
			{
				if (CurrentEnemyPoint && CurrentEnemyPoint != EnemyArray[index].gameObject)
				{
					Destroy(CurrentEnemyPoint);
				}
				CurrentEnemyPoint = EnemyArray[index].gameObject;
				CurrentEnemyPoint.SetActive(true);
                Animation anim = GetComponentInChildren<Animation>();
                AnimationState state;
                IEnumerator stateEnumerator = UnityRuntimeServices.GetEnumerator(anim);
				while (stateEnumerator.MoveNext())
				{
					state = (AnimationState)stateEnumerator.Current;
					// TempMultiply is added before it grows, so the first spawn adds 0. With
					// multiply 1.2, later spawns add 0.2, then 0.4, on top of speeds already
					// raised.
					state.speed += TempMultiply;
					UnityRuntimeServices.Update(stateEnumerator, state);
				}
				TempMultiply += multiply - 1;
				if (CurrentEnemyPoint)
				{
					// The timer advances from its previous value rather than from now. If it falls
					// behind Time.time, spawns repeat on consecutive frames until it catches up.
					// With TimeEnemy (4, 5) and TempMultiply 0.4, the gap is 3.6 to 4.6 s.
					EnemyTimer += UnityEngine.Random.Range(TimeEnemy.x - TempMultiply, TimeEnemy.y - TempMultiply);
				}
			}
		}
		if (!(FriendTimer >= Time.time))
		{
			int index = UnityEngine.Random.Range(0, Extensions.get_length(FriendArray));
			if (FriendArray[index])
			{
				if (CurrentFriendPoint && CurrentFriendPoint != FriendArray[index].gameObject)
				{
					Destroy(CurrentFriendPoint);
				}
				CurrentFriendPoint = FriendArray[index].gameObject;
				CurrentFriendPoint.SetActive(true);
				if (CurrentFriendPoint)
				{
					FriendTimer += UnityEngine.Random.Range(TimeFriend.x, TimeFriend.y);
				}
			}
		}
	}
	
	public virtual void  Main()
	{
	}
}
