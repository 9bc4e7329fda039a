/*
 * Holds one property's buy and sell prices, which the store screen reads when its trigger touches
 * this object.
 */
using UnityEngine;

[System.Serializable]
public class PropertyScript : MonoBehaviour
{
	public int buyCost = 0;	// Set these initial values to the price of item
	public int sellCost = 0;

	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	public virtual void Main()
	{
	}
}
