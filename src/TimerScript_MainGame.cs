/*
 * Runs a Ready, 3, 2, 1 countdown on its own TextMesh, one step per second.
 */
using UnityEngine;

[System.Serializable]
public class TimerScript_MainGame : MonoBehaviour {
	
	public TextMesh textMesh;
	public int timer = 3;
	
	public virtual void Awake () {
		
		textMesh = (TextMesh)gameObject.GetComponent(typeof(TextMesh));
		
		textMesh.text = "Ready";
		
		
		
	}
	
	public virtual void Start () {
		
		InvokeRepeating("TimerCount", 1, 1);
		
	}
	
	
	public virtual void TimerCount(){
		
		textMesh.text = timer.ToString();
		timer--;
		
		// After showing 0, the counter reaches -1 in the same call, so Go clears the text at once:
		// the visible steps are Ready, 3, 2, 1, then blank at four seconds.
		if (timer == -1){
			
			CancelInvoke("TimerCount");
			
			Go();
			
		}
		
	}
	
	
	public virtual void Go(){
		
		textMesh.text = string.Empty;
		
	}
	
	
}
