/*
 * Destroys its GameObject once the attached AudioSource clip has had time to play through once,
 * timed from Start.
 */
using System;
using UnityEngine;

[Serializable]
public class AudioDestroy : MonoBehaviour
{
	public AudioDestroy()
	{
	}

	public virtual void Start()
	{
		UnityEngine.Object.Destroy(gameObject, audio.clip.length);
	}

	public virtual void Main()
	{
	}
}
