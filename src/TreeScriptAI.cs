/*
 * Gives an AI-side tree the same rise, sink and destroy sequence, without click input. Start
 * rotates the parent by zRotation and eases the tree toward local y 3 for one second. Touching
 * "TractorBodyTriggerAI" waits 0.75 s, then eases the tree to the local origin and destroys the
 * parent 2 s later.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class TreeScriptAI : MonoBehaviour
{
	public float timeGap;

	private float time;

	private Ray ray;

	private RaycastHit2D hit;

	public float moveSpeed;

	private bool moveUp;

	private bool moveDown;

	public float zRotation;

	public bool jump;

	public GameObject sceneAIGO;

	public TreeScriptAI()
	{
		moveSpeed = 10;
	}

	public virtual void Start()
	{
		sceneAIGO = GameObject.Find("SceneAI");
		StartCoroutine(MoveUp());
	}

	public virtual void Update()
	{
		time += Time.deltaTime;
		if (moveDown)
		{
			transform.localPosition = Vector3.Lerp(transform.localPosition, Vector3.zero, moveSpeed * Time.deltaTime);
		}
		if (moveUp)
		{
			Vector3 localPosition = transform.localPosition;
			localPosition.y = Mathf.Lerp(transform.localPosition.y, 3, moveSpeed * Time.deltaTime);
			transform.localPosition = localPosition;
		}
	}

	public virtual IEnumerator MoveUp()
	{
		moveSpeed = 5f;
		moveUp = true;
		transform.parent.Rotate(0, 0, zRotation);
		yield return new WaitForSeconds(1f);
		moveUp = false;
	}

	public virtual IEnumerator MoveDown()
	{
		moveSpeed = 2.5f;
		yield return new WaitForSeconds(0.75f);
		moveDown = true;
		GetComponent<Collider2D>().enabled = false;
		yield return new WaitForSeconds(2f);
		Destroy(this.gameObject.transform.parent.gameObject);
	}

	public virtual void OnTriggerEnter2D(Collider2D other)
	{
		// The collider is turned off at once and again inside MoveDown, so each tree starts
		// sinking only once.
		if (other.gameObject.name == "TractorBodyTriggerAI")
		{
			StartCoroutine(MoveDown());
			GetComponent<Collider2D>().enabled = false;
		}
	}

	public virtual void Main()
	{
	}
}
