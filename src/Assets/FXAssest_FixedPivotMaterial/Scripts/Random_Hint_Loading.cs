/*
 * At start, shows one randomly picked entry of Hints in the Text on TargetText. The integer
 * Random.Range excludes its upper bound, so every index can be chosen.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using UnityEngine.UI;

[Serializable]
public class Random_Hint_Loading : MonoBehaviour
{
	public GameObject TargetText;
	public string[] Hints;

	public virtual void  Start()
	{
		TargetText.GetComponent<Text>().text=Hints[UnityEngine.Random.Range(0, Extensions.get_length(Hints))];
	}
	
	public virtual void  Update()
	{
	}
	
	public virtual void  Main()
	{
	}
}
