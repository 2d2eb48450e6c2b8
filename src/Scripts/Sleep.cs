using System;
using UnityEngine;

[Serializable]
[AddComponentMenu("Android/Let Sleep or Not")]
public class Sleep : MonoBehaviour
{
    public Sleep()
    {
    }

    public virtual void Start()
    {
        Screen.sleepTimeout = -1;
    }

    public virtual void OnApplicationFocus(bool focus)
    {
        if (focus)
            Screen.sleepTimeout = -1;
        else
            Screen.sleepTimeout = -2;
    }

    public virtual void Main()
    {
    }
}
