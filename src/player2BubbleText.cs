/*
 * Labels a bubble with Player No and the Player2No preference on two lines when the scene starts.
 */
using UnityEngine;

[System.Serializable]
public class player2BubbleText : MonoBehaviour {
	
	private TextMesh textMesh;
	
	public virtual void Start () {
		
		textMesh = (TextMesh)gameObject.GetComponent("TextMesh");
		
		textMesh.text = "Player No" + "\n" + PlayerPrefs.GetInt("Player2No");
		
	}
	
	public virtual void Update () {
		
	}
	
}
