/*
 * Writes a fixed two-line tip into its own TextMesh when the scene starts.
 */
using UnityEngine;

[System.Serializable]
public class TipScript : MonoBehaviour {
	
	public virtual void Start () {
		
		((TextMesh)gameObject.GetComponent(typeof(TextMesh))).text = "Buy the Properties\nMoney can buy everything";
		
	}
	
	public virtual void Update () {
		
	}
	
}
