/*
 * Two-player start popup. Any click hides its renderer and collider and shows the findAMatch
 * object, which Awake hides.
 */
using UnityEngine;

[System.Serializable]
public class ReadyPopupScript_2Player : MonoBehaviour
{
	public GameObject findAMatch;

	public virtual void Awake()
	{
		findAMatch.SetActive(false);	
	}
	
	public virtual void Update()
	{
		if(Input.GetMouseButtonDown(0))
		Touched();
	}
	
	/// <summary>
	/// The component stays active, so this runs again on every later click.
	/// </summary>
	public virtual void Touched()
	{
		renderer.enabled = false;	// acc to unity 4.0 version
		collider2D.enabled = false;		
		findAMatch.SetActive(true);
	}
	public virtual void Main()
	{
	}
}
