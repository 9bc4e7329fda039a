/*
 * Pops up a +N label for the scoreInThisRound preference, then resets that preference to zero and
 * destroys itself after destroyTime seconds.
 */
using UnityEngine;

[System.Serializable]
public class multipliedScore_TextMeshScript : MonoBehaviour {
	
	private int score;
	public TextMesh textMesh;
	
	public float destroyTime = 0.6f;
	
	
	
	public virtual void Awake () {
		
		score = PlayerPrefs.GetInt("scoreInThisRound");
		
		textMesh = (TextMesh)GetComponent(typeof(TextMesh));
		textMesh.text = "+" + PlayerPrefs.GetInt("scoreInThisRound");
		
	}
	
	public virtual void Start () {
		
		// The reset runs in Start, after Awake has already shown the value, so a later popup
		// starts from zero rather than repeating this one's value.
		PlayerPrefs.SetInt("scoreInThisRound", 0);
		
		Destroy(this.gameObject, destroyTime);
		
	}
	
	public virtual void Update () {
		
	}
	
}
