/*
 * Sets this object's TextMesh to the fixed text "You Hit" once, at start.
 */
using UnityEngine;

[System.Serializable]
public class ShowTextScript : MonoBehaviour
{
	public virtual void Start()
	{
		TextMesh textMesh = (TextMesh) gameObject.GetComponent(typeof(TextMesh));
		textMesh.text = "You Hit";

	}
	
	public virtual void Update()
	{
	}
	
	public virtual void Main()
	{
	}
}
