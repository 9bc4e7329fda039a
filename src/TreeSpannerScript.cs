/*
 * Spawns waves of player trees at this object's position. Each time "TractorBody" enters this
 * trigger, a wave is instantiated from random prefabs, and each tree draws a distinct angle from a
 * pool of eleven. Wave size grows from 1 to 4 over the early entries, then is random between 3 and
 * 6. The collider is switched off for one second after each entry so one pass counts once. Awake
 * must fill the angle pool before Start spawns the first wave.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class TreeSpannerScript : MonoBehaviour
{
	public GameObject[] treeGO;

	/// <summary>
	/// This pool holds the angles 90, 110 and so on up to 290. Used angles are removed, so trees in
	/// one wave never share an angle.
	/// </summary>
	public UnityScript.Lang.Array zRotations;

	private int noOfTrees;

	private int noOfTreesToBeSpanned;

	public int noOfTimesTriggerEntered;

	private int treeNo;

	public TreeSpannerScript()
	{
		zRotations = new UnityScript.Lang.Array();
	}

	public virtual void Awake()
	{
		GenerateZValues();
	}

	public virtual void GenerateZValues()
	{
		int i = 0;
		for (i = 0; i < 11; i++)
		{
			// Writing by index refills slots 0 to 10, so after any wave the pool again holds all
			// eleven angles in order.
			zRotations[i] = 90 + (i * 20);
		}
	}

	public virtual void Start()
	{
		noOfTrees = treeGO.Length;
		SpawnTrees();
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.name == "TractorBody")
		{
			GetComponent<Collider2D>().enabled = false;
			Invoke("EnableCollider", 1f);
			SpawnTrees();
			// The count rises after spawning, so Start's wave and the first entry both use count 0
			// and spawn one tree each. The fourth entry spawns four trees.
			noOfTimesTriggerEntered++;
		}
	}

	public virtual void EnableCollider()
	{
		GetComponent<Collider2D>().enabled = true;
	}

	public virtual void SpawnTrees()
	{
		int randomIndex = 0;
		int zRotation = 0;
		GameObject spawnedTree = null;
		TreeScript tree = null;
		int i = 0;
		if (noOfTimesTriggerEntered == 0)
		{
			noOfTreesToBeSpanned = 1;
			for (i = 0; i < noOfTreesToBeSpanned; i++)
			{
				// Picking and then removing a random index draws without replacement. A wave needs
				// at most 6 of the 11 angles, so the pool never runs dry mid-wave.
				randomIndex = Random.Range(0, zRotations.length);
				zRotation = (int)zRotations[randomIndex];
				zRotations.RemoveAt(randomIndex);
				spawnedTree = (GameObject)UnityEngine.Object.Instantiate(treeGO[Random.Range(0, noOfTrees)], transform.position, Quaternion.identity);
				tree = (TreeScript)spawnedTree.transform.GetChild(0).GetComponent(typeof(TreeScript));
				tree.zRotation = zRotation;
				// The root and its first child both get "tree" plus a running number. That unique
				// name is what TreeScript compares against the clicked collider.
				spawnedTree.transform.name = "tree" + treeNo;
				spawnedTree.transform.GetChild(0).name = "tree" + treeNo;
				treeNo++;
			}
		}
		else if (noOfTimesTriggerEntered == 1)
		{
			noOfTreesToBeSpanned = 2;
			for (i = 0; i < noOfTreesToBeSpanned; i++)
			{
				randomIndex = Random.Range(0, zRotations.length);
				zRotation = (int)zRotations[randomIndex];
				zRotations.RemoveAt(randomIndex);
				spawnedTree = (GameObject)Instantiate(treeGO[Random.Range(0, noOfTrees)], transform.position, Quaternion.identity);
				tree = (TreeScript)spawnedTree.transform.GetChild(0).GetComponent(typeof(TreeScript));
				tree.zRotation = zRotation;
				spawnedTree.transform.name = "tree" + treeNo;
				spawnedTree.transform.GetChild(0).name = "tree" + treeNo;
				treeNo++;
			}
		}
		else if (noOfTimesTriggerEntered == 2)
		{
			noOfTreesToBeSpanned = 3;
			for (i = 0; i < noOfTreesToBeSpanned; i++)
			{
				randomIndex = Random.Range(0, zRotations.length);
				zRotation = (int)zRotations[randomIndex];
				zRotations.RemoveAt(randomIndex);
				spawnedTree = (GameObject)Instantiate(treeGO[Random.Range(0, noOfTrees)], transform.position, Quaternion.identity);
				tree = (TreeScript)spawnedTree.transform.GetChild(0).GetComponent(typeof(TreeScript));
				tree.zRotation = zRotation;
				spawnedTree.transform.name = "tree" + treeNo;
				spawnedTree.transform.GetChild(0).name = "tree" + treeNo;
				treeNo++;
			}
		}
		else if (noOfTimesTriggerEntered == 3)
		{
			noOfTreesToBeSpanned = 4;
			for (i = 0; i < noOfTreesToBeSpanned; i++)
			{
				randomIndex = Random.Range(0, zRotations.length);
				zRotation = (int)zRotations[randomIndex];
				zRotations.RemoveAt(randomIndex);
				spawnedTree = (GameObject)Instantiate(treeGO[Random.Range(0, noOfTrees)], transform.position, Quaternion.identity);
				tree = (TreeScript)spawnedTree.transform.GetChild(0).GetComponent(typeof(TreeScript));
				tree.zRotation = zRotation;
				spawnedTree.transform.name = "tree" + treeNo;
				spawnedTree.transform.GetChild(0).name = "tree" + treeNo;
				treeNo++;
			}
		}
		else if (noOfTimesTriggerEntered > 3)
		{
			// Integer Random.Range excludes 7, so each later wave holds 3 to 6 trees.
			noOfTreesToBeSpanned = Random.Range(3, 7);
			for (i = 0; i < noOfTreesToBeSpanned; i++)
			{
				randomIndex = Random.Range(0, zRotations.length);
				zRotation = (int)zRotations[randomIndex];
				zRotations.RemoveAt(randomIndex);
				spawnedTree = (GameObject)Instantiate(treeGO[Random.Range(0, noOfTrees)], transform.position, Quaternion.identity);
				tree = (TreeScript)spawnedTree.transform.GetChild(0).GetComponent(typeof(TreeScript));
				tree.zRotation = zRotation;
				spawnedTree.transform.name = "tree" + treeNo;
				spawnedTree.transform.GetChild(0).name = "tree" + treeNo;
				treeNo++;
			}
		}
		// Refilling after every wave restores the used angles for the next one.
		GenerateZValues();
	}

	public virtual void Main()
	{
	}
}
