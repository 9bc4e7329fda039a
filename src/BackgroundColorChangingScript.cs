/*
 * Fades the material colour toward a random target, picks a new target on arrival, and gives each
 * fade two seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class BackgroundColorChangingScript : MonoBehaviour
{
	public float timeLeft;

	public Color targetColor;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// When no more than one frame's time is left, it snaps to the target and picks the next
		// one.
		if (!(timeLeft > Time.deltaTime))
		{
			gameObject.renderer.material.color = targetColor;
			targetColor = new Color(UnityEngine.Random.value, UnityEngine.Random.value, UnityEngine.Random.value);
			timeLeft = 2f;
		}
		else
		{
			// Lerping by deltaTime/timeLeft closes the gap evenly, so the colour arrives as
			// timeLeft runs out; for example, 0.02/2 moves 1% of the way on the first frame.
			renderer.material.color = Color.Lerp(renderer.material.color, targetColor, Time.deltaTime / timeLeft);
			timeLeft -= Time.deltaTime;
		}
	}

	public virtual void Main()
	{
	}
}
