/*
 * Waits one frame, then reparents every Transform found beneath this object, grandchildren
 * included, to this object's own parent, leaving them all as siblings.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class UnParentChildren : MonoBehaviour
{
    public UnParentChildren()
    {
    }

    public virtual IEnumerator Start()
    {
        yield return null;
        Component[] Childs = GetComponentsInChildren(typeof(Transform));
        int index = 0;
        while (index < Childs.Length)
        {
            Childs[index].transform.parent = transform.parent;
            index++;
        }
    }

    public virtual void Main()
    {
    }
}
