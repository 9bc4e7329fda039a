/*
 * Tap-to-start popup. The first click anywhere hides it and starts the MainGame round at once;
 * 0.15 s later it starts the tractor and deactivates the popup.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ReadyPopupScript : MonoBehaviour
{
	public TractorScript tractorScript;
	public MainGame mainGameScript;

	public virtual void Awake()
	{		
		tractorScript = (TractorScript) GameObject.Find("Tractor").GetComponent(typeof(TractorScript));		
		mainGameScript = (MainGame) GameObject.Find("MainGame").GetComponent(typeof(MainGame));		
	}


	public virtual void Update()
	{
		if(Input.GetMouseButtonDown(0))
		StartCoroutine(Touched());
	}
	
	/// <summary>
	/// Renderer and collider are turned off before the wait so the popup disappears immediately.
	/// Deactivating at the end stops Update, so no later click reaches it.
	/// </summary>
	public virtual IEnumerator Touched()
	{
		renderer.enabled = false;	// acc to unity 4.0 version
		collider2D.enabled = false;
		mainGameScript.gameStarted = true;		
		mainGameScript.calledOnce= true;
		yield return new WaitForSeconds (0.15f);		
		tractorScript.gameStarted = true;				
		gameObject.SetActive(false);
	}
	public virtual void Main()
	{
	}
}
