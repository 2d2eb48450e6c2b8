/*
 * Shows every direct child of the first object tagged "Ajir" when this component is enabled, and
 * hides them again when it is disabled. The tag lookup runs only in OnEnable, so OnDisable works
 * on the array cached by the latest enable.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Ajir_3DFX_Activate : MonoBehaviour
{
	private GameObject[] AjirObj;
	public virtual void  OnEnable()
	{
		// An empty result skips both loops. Only element 0 is used, even when several objects
		// carry the tag.
		AjirObj = GameObject.FindGameObjectsWithTag("Ajir");
		if (Extensions.get_length(AjirObj) > 0)
		{
            IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(AjirObj[0].transform);
            while (enumerator.MoveNext())
            {
                var child = (Transform)enumerator.Current;
                child.gameObject.SetActive(true);
                UnityRuntimeServices.Update(enumerator, child);
            }
		}
	}
	
	public virtual void  OnDisable()
	{
		if (Extensions.get_length(AjirObj) > 0)
		{
            IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(AjirObj[0].transform);
            while (enumerator.MoveNext())
            {
                var child = (Transform)enumerator.Current;
				child.gameObject.SetActive(false);
                UnityRuntimeServices.Update(enumerator, child);
            }
		}
	}
	
	public virtual void  Main()
	{
	}
}
