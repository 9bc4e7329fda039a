/*
 * Picks one sprite at random in Start and shows it on this object's SpriteRenderer.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class BackGroundChangingScript : MonoBehaviour
{
	public Sprite[] sprites;

	public SpriteRenderer spriteRenderer;

	private int randomno;

	public virtual void Start()
	{
		// The integer form of Range excludes the upper bound, so the index runs from 0 to
		// Length-1, and the array must hold at least one sprite.
		randomno = UnityEngine.Random.Range(0, sprites.Length);
		spriteRenderer = (SpriteRenderer)gameObject.GetComponent(typeof(SpriteRenderer));
		spriteRenderer.sprite = sprites[randomno];
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
