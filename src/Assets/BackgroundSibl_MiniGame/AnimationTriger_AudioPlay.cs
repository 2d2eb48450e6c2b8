/*
 * A MonoBehaviour whose only method, Main, has an empty body.
 */
using System;
using UnityEngine;

[Serializable]
public class AnimationTriger_AudioPlay : MonoBehaviour
{
	public virtual void  Main()
	{
	}
}
