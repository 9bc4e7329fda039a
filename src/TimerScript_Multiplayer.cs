/*
 * Runs the multiplayer start countdown. While a bubbles object is shown, it displays Ready, then
 * 3, 2, 1, with a tick sound each second. Go then hides the bubbles, plays the go sound and shows
 * Go. A second later it sets gameStarted on both the Tractor and TractorAI scripts, and a second
 * after that it clears the text.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TimerScript_Multiplayer : MonoBehaviour {
	
	public TextMesh textMesh;
	public int timer = 3;
	
	public TractorScript tractorScript;
	public TractorScript tractorAIScript;
	
	public Transform playerMultiplayer;
	
	public Sounds sounds;
	
	public GameObject bubbles;
	
	public virtual void Awake () {
		
		textMesh = (TextMesh)gameObject.GetComponent(typeof(TextMesh));
		
		tractorScript = (TractorScript)GameObject.Find("Tractor").GetComponent(typeof(TractorScript));
		tractorAIScript = (TractorScript)GameObject.Find("TractorAI").GetComponent(typeof(TractorScript));
		
		sounds = (Sounds)GameObject.Find("Sounds").GetComponent(typeof(Sounds));
		
		textMesh.text = "Ready";
		
		
		
	}
	
	public virtual void Start () {
		// one,two,three,go!
		
		InvokeRepeating("TimerCount", 1, 1);
		
		bubbles.SetActive(true);
		
	}
	
	
	public virtual void TimerCount(){
		
		textMesh.text = timer.ToString();
		timer--;
		
		sounds.PlayOneTwoThreeSound();
		
		// The tick plays on the last call too, so four ticks sound, and Go replaces the 0 in the
		// same frame.
		if (timer == -1){
			
			CancelInvoke("TimerCount");
			
			StartCoroutine(Go());
			
			
			
		}
		
	}
	
	
	public virtual IEnumerator Go(){
		
		bubbles.SetActive(false);
		
		sounds.PlayGoSound();
		
		textMesh.text = "Go";
		
		yield return new WaitForSeconds(1);
		
		tractorScript.gameStarted = true;
		tractorAIScript.gameStarted = true;
		
		yield return new WaitForSeconds(1);
		
		textMesh.text = null;
		
	}
	
	
}
