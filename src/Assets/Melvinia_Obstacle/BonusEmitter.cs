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
		Transform[] poses = new Transform[count];
		for (int i = 0; i < count; i++)
		{
			poses[i] = transform.GetChild(i);
		}
		Poses = poses;
		Emmit(Poses, Bonuses);
	}
	
	public virtual void  OnDisable()
	{
	}
	
	public virtual void  Emmit(Transform[] Locatrors, GameObject[] Prefabs)
	{
		for (int i = 0; i < Extensions.get_length(Prefabs); i++)
		{
			int index = UnityEngine.Random.Range(0, Extensions.get_length(Locatrors));
			Transform locator = Locatrors[index];
			if ((bool)locator)
			{
				GameObject bonus = Instantiate(Prefabs[i], locator.position, Quaternion.identity);
				bonus.transform.parent = locator;
				Locatrors[index] = null;
			}
		}
	}
	
	public virtual void  Destroy()
	{
		Transform child, grandChild;
		IEnumerator childEnumerator;
		IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(transform);
		while (enumerator.MoveNext())
		{
			object current = enumerator.Current;
			child = ((Transform)current);
			if (child.childCount > 0)
			{
				childEnumerator = UnityRuntimeServices.GetEnumerator(child);
				UnityRuntimeServices.Update(enumerator, child);
				while (childEnumerator.MoveNext())
				{
					object inner = childEnumerator.Current;
					grandChild = ((Transform)inner);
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
