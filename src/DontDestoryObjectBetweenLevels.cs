using System;
using UnityEngine;

[Serializable]
public class DontDestoryObjectBetweenLevels : MonoBehaviour
{
	public virtual void Awake()
	{
		UnityEngine.Object.DontDestroyOnLoad(((Component)((Component)((Component)this).transform))	.gameObject);
	}

	public virtual void Main()
	{
	}
}
