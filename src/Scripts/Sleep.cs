/*
 * Keeps the device screen from dimming while the app has focus, and hands the sleep timeout back
 * to the system setting whenever focus is lost.
 */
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
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }

    public virtual void OnApplicationFocus(bool focus)
    {
        if (focus)
            Screen.sleepTimeout = SleepTimeout.NeverSleep;
        else
            Screen.sleepTimeout = SleepTimeout.SystemSetting;
    }

    public virtual void Main()
    {
    }
}
