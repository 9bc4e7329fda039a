/*
 * Plays the parent's Animation the first time an object named TractorBody enters this trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class TreeTriggerAIScript : MonoBehaviour
{
	public Animation anim;

	private bool calledOnce;

	public TreeTriggerAIScript()
	{
	}

	public virtual void Start()
	{
		// Requires a parent object that carries an Animation component.
		anim = (Animation)gameObject.transform.parent.gameObject.GetComponent(typeof(Animation));
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.name == "TractorBody" && !calledOnce)
		{
			anim.Play();
			// The flag blocks any later plays, so the animation runs once per instance.
			calledOnce = true;
		}
	}

	public virtual void Main()
	{
	}
}
