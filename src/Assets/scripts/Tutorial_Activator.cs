/*
 * A MonoBehaviour whose Start, Update and Main are all empty, so attaching it has no effect.
 */
using System;
using UnityEngine;

[Serializable]
public class Tutorial_Activator : MonoBehaviour
{
    public Tutorial_Activator()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
