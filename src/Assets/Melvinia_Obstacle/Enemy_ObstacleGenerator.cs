/*
 * Now and then releases a randomly chosen obstacle from its parent and gives it a random yaw. Once
 * its animation stops, the obstacle goes back to the parent. Start records the parent of entry 0
 * as the return point for every obstacle.
 */
using System;
using UnityEngine;

[Serializable]
public class Enemy_ObstacleGenerator : MonoBehaviour
{
	public GameObject[] ObstacleObject;
	public Transform ObstacleEmitter;
	public float MaxDistance;
	public Vector2 Timer;
	public float RandomDropAngle;
	
	private Transform PlayerPos;
	private float Counter;
	private GameObject NewObj;
	private GameObject ResetPosition;
	public Enemy_ObstacleGenerator()
	{
		MaxDistance = 50;
		Timer = new Vector2(5, 10);
	}

	public virtual void  Start()
	{
		GameObject[] players = GameObject.FindGameObjectsWithTag("Player");
		PlayerPos = players[0].transform;
		ResetPosition = ObstacleObject[0].transform.parent.gameObject;
	}
	
	public virtual void  Update()
	{
		// A new candidate is drawn every frame. It is released only when the Counter cooldown has
		// passed and the candidate is inactive. The next release is then scheduled Timer.x to
		// Timer.y seconds later.
		NewObj = ObstacleObject[UnityEngine.Random.Range(0, ObstacleObject.Length)];
		if (!(Time.time <= Counter) && !NewObj.activeSelf)
		{
			NewObj.SetActive(true);
			NewObj.transform.parent = null;
			Vector3 angles = NewObj.transform.rotation.eulerAngles + new Vector3(0, UnityEngine.Random.Range(-RandomDropAngle, RandomDropAngle), 0);
			Quaternion rotation = NewObj.transform.rotation;
			rotation.eulerAngles = angles;
			NewObj.transform.rotation = rotation;
			Counter = Time.time + UnityEngine.Random.Range(Timer.x, Timer.y);
		}
		// Only this frame's candidate is checked, so a finished obstacle is returned only on a
		// frame when it happens to be drawn.
		if (NewObj.activeSelf && !NewObj.GetComponent<Animation>().isPlaying)
		{
			NewObj.transform.parent = ResetPosition.transform;
			NewObj.transform.localPosition = new Vector3(0, 0, 0);
			NewObj.transform.localRotation = Quaternion.identity;
			NewObj.SetActive(false);
			NewObj = null;
		}
	}
	
	public virtual void  Main()
	{
	}
}
