/*
 * Holds a speed value that defaults to 1; Start and Update do nothing.
 */
using UnityEngine;

[System.Serializable]
public class testScript : MonoBehaviour {
	
	public float speed = 1;
	
	public virtual void Start () {
		
		
		
	}
	
	public virtual void Update () {
		
		
		
	}
}
