/*
 * DelayTime seconds after each enable, deactivates every object in Objects once. When that list is
 * empty, it deactivates this object instead.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Disable_GameObjects : MonoBehaviour
{
	public GameObject[] Objects;
	public float DelayTime;

    private float Timer;
	private bool Flag;
	public Disable_GameObjects()
	{
		Flag = true;
	}

	public virtual void  OnEnable()
	{
		Flag = true;
		// Resetting here restarts the countdown on every re-enable, so the component can fire
		// again.
		Timer = 0;
	}
	
	public virtual void  Update()
	{
        Timer += Time.deltaTime;
        if (Flag && !(Timer <= DelayTime))
        {
            if (Extensions.get_length(Objects) > 0)
            {
                for (int i = 0; i < Objects.Length; i++)
                {
                    Objects[i].SetActive(false);
                }
                Flag = false;
            }
            else
            {
                gameObject.SetActive(false);
                Flag = false;
            }
        }
	}
	
	public virtual void  Main()
	{
	}
}
