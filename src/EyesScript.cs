/*
 * Waits a random 0 to 2 seconds after Start, then plays the attached Animation, so copies of the
 * object start out of step.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class EyesScript : MonoBehaviour
{
	public float waitFor;

	public EyesScript()
	{
	}

	public virtual void Start()
	{
		waitFor = UnityEngine.Random.Range(0, 2f);
		StartCoroutine_Auto(RandomTime());
	}

	public virtual void Update()
	{
	}

	public virtual IEnumerator RandomTime()
	{
		// The delay is the value picked in Start, so each instance waits a different time.
		yield return new WaitForSeconds(waitFor);
		animation.Play();
	}

	public virtual void Main()
	{
	}
}
