/*
 * Plots a predicted flight path by placing marker objects along a projectile curve, and can move
 * all of them to one fixed point.
 */
using UnityEngine;

[System.Serializable]
public class TrajectoryScript : MonoBehaviour {
	
	public float gravity = 9.81f;
	public float constantForceValue;
	
	public virtual void Start () {
		
	}
	
	public virtual void Update () {
		
	}
	
	public virtual void DrawTrajectory(GameObject[] Pixels, float Velocity, Vector3 InitialPos, Vector3 TouchPos, GameObject Ball){
		
		Vector3 calcVector3 = InitialPos - TouchPos;
		
		float magnitude = calcVector3.magnitude;
		
		Vector3 calcNormalized = calcVector3 / magnitude;
		
		float X = calcNormalized.x;
		
		// For the unit vector X is the cosine, and sin(acos X) gives the sine without its sign, so
		// the next step restores the sign from y; a TouchPos equal to InitialPos makes magnitude
		// zero and the components NaN.
		float A = Mathf.Sin(Mathf.Acos(X));
		
		if (!(calcVector3.y >= 0)){
			
			A = A * (-1);
			
		}
		
		int i = 0;
		
		// Each marker sits at x0 + v·k·X·t and y0 + v·k·A·t − ½·g·t², sampled every 0.015 seconds,
		// so Pixels needs an element for each step.
		for(float t = 0.015f; t <= 0.15f; t += 0.015f){
			
			Pixels[i].gameObject.transform.position = new 
					Vector3(Velocity * constantForceValue
					* X * t + InitialPos.x, Velocity * constantForceValue * t * A - 0.5f
					* gravity * t * t + InitialPos.y, 0);
			i++;
			
		}
		
	}
	
	
	public virtual void ResetPosition(GameObject[] Pixels){
		
		int i = 0;
		
		for(float t = 0.025f; t <= 0.275f; t += 0.025f){
			
			Pixels[i].gameObject.transform.position = new 
					Vector3(0, -12, 0);
			i++;
		
		}
		
	}
	
}
