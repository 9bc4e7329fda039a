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
		anim = (Animation)((Component)gameObject.transform.parent).	gameObject.GetComponent(typeof(Animation));
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter2D(Collider2D other)
	{
		if (((UnityEngine.Object)((Component)other).gameObject).name == "TractorBody" && !calledOnce)
		{
			anim.Play();
			calledOnce = true;
		}
	}

	public virtual void Main()
	{
	}
}
