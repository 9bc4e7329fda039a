/*
 * Puts the pickup at a random x and y inside the configured ranges when it wakes. It moves again
 * whenever an object tagged Player enters its trigger, and z is kept each time.
 */
using UnityEngine;

[System.Serializable]
public class ScorePickUpScript : MonoBehaviour
{
	public float minX = 0f;
	public float maxX = 0f;
	public float minY = 0f;
	public float maxY = 0f;

	public virtual void Awake()
	{
		// Float Random.Range includes both ends, so equal min and max pin that axis.
		transform.position = new Vector3(Random.Range(minX,maxX),Random.Range(minY,maxY),transform.position.z);
	}

	public virtual void Update()
	{
	}
	
	public virtual void OnTriggerEnter2D(Collider2D other)
	{
		if(other.gameObject.tag == "Player")
		transform.position = new Vector3(Random.Range(minX,maxX),Random.Range(minY,maxY),transform.position.z);
	}
	public virtual void Main()
	{
	}
}
