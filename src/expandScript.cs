/*
 * Gives a brief bounce when hit by an object tagged Ball: it grows by scaleAmount on x and y,
 * waits 0.05 seconds, then shrinks by the same amount.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class expandScript : MonoBehaviour {
	
	public float scaleAmount;
	
	public virtual void Start () {
		
	}
	
	public virtual void Update () {
		
	}
	
	
	public virtual IEnumerator OnCollisionEnter2D(Collision2D coll){
		
		if ( coll.transform.tag == "Ball" ){
		
			// Each hit subtracts exactly what it added, so overlapping hits still return the scale
			// to its starting size.
			transform.localScale += new Vector3(scaleAmount, scaleAmount, 0);
			
			yield return new WaitForSeconds(0.05f);
			
			transform.localScale -= new Vector3(scaleAmount, scaleAmount, 0);
			
		}
		
	}
}
