/*
 * At start, spawns each bonus prefab at a random child locator of this object and parents it
 * there. Destroy later removes everything spawned under those locators.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class BonusEmitter : MonoBehaviour
{
	public GameObject[] Bonuses;
	
	private Transform[] Poses;
	public virtual void  Start()
	{
		int count = transform.childCount;
		Poses = new Transform[count];
		for (int i = 0; i < count; i++)
		{
			Poses[i] = transform.GetChild(i);
		}
		Emmit(Poses, Bonuses);
	}
	
	public virtual void  OnDisable()
	{
	}
	
	/// <summary>
	/// Each used locator is nulled, so it holds at most one bonus. A prefab that lands on a used
	/// slot is skipped, so fewer bonuses than prefabs can appear. The passed array is changed in
	/// place.
	/// </summary>
	public virtual void  Emmit(Transform[] Locators, GameObject[] Prefabs)
	{
		for (int i = 0; i < Extensions.get_length(Prefabs); i++)
		{
			int index = UnityEngine.Random.Range(0, Extensions.get_length(Locators));
			Transform locator = Locators[index];
			if (locator)
			{
				GameObject bonus = Instantiate(Prefabs[i], locator.position, Quaternion.identity);
				bonus.transform.parent = locator;
				Locators[index] = null;
			}
		}
	}
	
	/// <summary>
	/// Destroys only grandchildren, meaning the spawned bonuses, and keeps the locator children
	/// themselves.
	/// </summary>
	public virtual void  Destroy()
	{
		Transform child, grandChild;
		IEnumerator childEnumerator;
		IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(transform);
		while (enumerator.MoveNext())
		{
			child = (Transform)enumerator.Current;
			if (child.childCount > 0)
			{
				childEnumerator = UnityRuntimeServices.GetEnumerator(child);
				UnityRuntimeServices.Update(enumerator, child);
				while (childEnumerator.MoveNext())
				{
					grandChild = (Transform)childEnumerator.Current;
					Destroy(grandChild.gameObject);
					UnityRuntimeServices.Update(childEnumerator, grandChild);
				}
			}
		}
	}
	
	public virtual void  Main()
	{
	}
}
