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
	private float Timer1;
	private float Timer2;
	private GameObject CurrentPoint;
	private GameObject CurrentPoint1;
	public MiniGame_Sibl_TestManager()
	{
		TimeEnemy = new Vector2(4, 5);
		TimeFriend = new Vector2(4, 7);
		multiply = 1f;
		Timer1 = 3f;
		Timer2 = 6f;
	}

	public virtual void  Start()
	{
		int enemyIndex = 0;
		EnemyArray = new Transform[EnemyGroup.childCount];
		Transform enemy;
        IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(EnemyGroup);
        while (enumerator.MoveNext())
        {
            object current = enumerator.Current;
            if (!(current is Transform)) current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(Transform));
            enemy = (Transform)current;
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
			object currentFriend = friendEnumerator.Current;
			friend = (Transform)currentFriend;
			FriendArray[friendIndex] = friend;
			UnityRuntimeServices.Update(friendEnumerator, friend);
			friendIndex++;
		}
	}
	
	public virtual void  Update()
	{
		if (!(Timer1 >= Time.time))
		{
			int index = UnityEngine.Random.Range(0, Extensions.get_length(EnemyArray));
			if ((bool)EnemyArray[index])
			{
				if ((bool)CurrentPoint && CurrentPoint != ((Component)EnemyArray[index]).gameObject)
				{
					Destroy(CurrentPoint);
				}
				CurrentPoint = ((Component)EnemyArray[index]).gameObject;
				CurrentPoint.SetActive(true);
                Animation anim = GetComponentInChildren<Animation>();
                AnimationState state;
                IEnumerator stateEnumerator = UnityRuntimeServices.GetEnumerator(anim);
				while (stateEnumerator.MoveNext())
				{
					object current = stateEnumerator.Current;
					state = (AnimationState)current;
					state.speed += TempMultiply;
					UnityRuntimeServices.Update(stateEnumerator, state);
				}
				TempMultiply += multiply - 1;
				if ((bool)CurrentPoint)
				{
					Timer1 += UnityEngine.Random.Range(TimeEnemy.x - TempMultiply, TimeEnemy.y - TempMultiply);
				}
			}
		}
		if (!(Timer2 >= Time.time))
		{
			int index = UnityEngine.Random.Range(0, Extensions.get_length(FriendArray));
			if ((bool)FriendArray[index])
			{
				if ((bool)CurrentPoint1 && CurrentPoint1 != ((Component)FriendArray[index]).gameObject)
				{
					Destroy(CurrentPoint1);
				}
				CurrentPoint1 = ((Component)FriendArray[index]).gameObject;
				CurrentPoint1.SetActive(true);
				if ((bool)CurrentPoint1)
				{
					Timer2 += UnityEngine.Random.Range(TimeFriend.x, TimeFriend.y);
				}
			}
		}
	}
	
	public virtual void  Main()
	{
	}
}
