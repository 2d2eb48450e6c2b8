/*
 * At start, strips rendering from this object and its children. It can then detach the children to
 * the scene root, which leaves this object as an empty former parent.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Optimize_LOD_Render : MonoBehaviour
{
	public bool UnparentChildren;
	public bool DestroyChildrenRederer;
	public bool DestroyRederer;
	
	private GameObject[] ListsObj;
	public Optimize_LOD_Render()
	{
		UnparentChildren = true;
		DestroyChildrenRederer = true;
	}

	public virtual IEnumerator Start()
	{
		int j = 0;
        if (DestroyRederer)
        {
            Destroy(GetComponent<Renderer>());
            Destroy(GetComponent<MeshFilter>());
        }
		ListsObj = new GameObject[transform.childCount];
		yield return null;
        if (DestroyChildrenRederer)
        {
            IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(transform);

            while (enumerator.MoveNext())
            {
                var child = (Transform)enumerator.Current;
                ListsObj[j] = child.gameObject;

                UnityRuntimeServices.Update(enumerator, child);
                j++;

                // Destroy takes effect at the end of the frame, so the Renderer and MeshFilter
                // disappear together after the loop.
                Destroy(child.gameObject.GetComponent<Renderer>());
                UnityRuntimeServices.Update(enumerator, child);

                Destroy(child.gameObject.GetComponent<MeshFilter>());
                UnityRuntimeServices.Update(enumerator, child);
            }
        }
		if (UnparentChildren)
		{
			// Children are detached only after the enumeration ends, because reparenting during
			// the walk would change the set of children being enumerated.
			for (int i = 0; i < ListsObj.Length; i++)
			{
				ListsObj[i].transform.parent = null;
			}
		}
	}
	
	public virtual void  Main()
	{
		
	}
}
