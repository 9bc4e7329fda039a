/*
 * Keeps this GameObject alive across scene loads, marking it in Awake before any Start runs.
 */
using System;
using UnityEngine;

[Serializable]
public class DontDestoryObjectBetweenLevels : MonoBehaviour
{
	public virtual void Awake()
	{
		UnityEngine.Object.DontDestroyOnLoad(gameObject);
	}

	public virtual void Main()
	{
	}
}
