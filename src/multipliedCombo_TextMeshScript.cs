/*
 * Pops up a short-lived Combo xN label, reading N from the comboAmount preference in Awake and
 * destroying itself after destroyTime seconds, 0.6 by default.
 */
using UnityEngine;

[System.Serializable]
public class multipliedCombo_TextMeshScript : MonoBehaviour {
	
	public TextMesh textMesh;
	public float destroyTime = 0.6f;
	
	public virtual void Awake () {
		
		textMesh = (TextMesh)GetComponent(typeof(TextMesh));
		textMesh.text = "Combo"+ "\n" + "x" + PlayerPrefs.GetInt("comboAmount");
		
	}
	
	public virtual void Start () {
		
		Destroy(this.gameObject, destroyTime);
		
	}
	
	public virtual void Update () {
		
	}
	
}
