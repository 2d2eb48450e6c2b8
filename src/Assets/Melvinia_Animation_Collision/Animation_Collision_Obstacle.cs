/*
 * When a collider enters this trigger, it activates and plays each obstacle and plays a random
 * clip. It can also turn this object to face away from the player or enemy that hit it. Switch
 * makes a non-reusable trigger fire only once. A non-negative DestroyObstaclesDelay destroys the
 * whole object after that delay.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Animation_Collision_Obstacle : MonoBehaviour
{
	public GameObject[] Obstacles;
	public AudioClip[] Audios;
	public float DestroyObstaclesDelay;
	public bool Reusable;
	public bool SyncAngle;
	public Vector2 RandomAngle;
	
	private bool Switch;
	public Animation_Collision_Obstacle()
	{
		DestroyObstaclesDelay = 1;
		RandomAngle = new Vector2(0, 0);
		Switch = true;
	}

	public virtual void  Start()
	{
	}
	
	public virtual void  Update()
	{
	}
	
	public virtual IEnumerator OnTriggerEnter(Collider Motor)
	{
		if (!Switch)
		{
			yield break;
		}
		// Only colliders tagged Player or Enemy affect the rotation. Any other collider still sets
		// off the obstacles and the sound.
		if (Motor.transform.tag == "Player" || Motor.transform.tag == "Enemy")
		{
			if (SyncAngle)
			{
				// Looks along the direction from the collider to this object, zeroes the pitch,
				// then adds a random yaw between RandomAngle.x and RandomAngle.y.
				Vector3 direction = transform.position - Motor.transform.position;
				transform.rotation = Quaternion.LookRotation(direction);
				Vector3 angles = transform.eulerAngles;
				angles.x = 0;
				transform.eulerAngles = angles;
				float yAngle = transform.eulerAngles.y + UnityEngine.Random.Range(RandomAngle.x, RandomAngle.y);
				angles = transform.eulerAngles;
				angles.y = yAngle;
				transform.eulerAngles = angles;
			}
		}
		for (int i = 0; i < Obstacles.Length; i++)
		{
			Obstacles[i].SetActive(true);
			if (Obstacles[i].GetComponent<Animation>())
			{
				Obstacles[i].GetComponent<Animation>().Play();
			}
		}
		GetComponent<AudioSource>().PlayOneShot(Audios[UnityEngine.Random.Range(0, Audios.Length)]);
		if (!Reusable)
		{
			Switch = false;
		}
		if (DestroyObstaclesDelay >= 0)
		{
			yield return new WaitForSeconds(DestroyObstaclesDelay);
			Destroy(gameObject);
		}
	}
	
	public virtual void  Main()
	{
	}
}
