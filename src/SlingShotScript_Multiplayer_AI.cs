/*
 * Drives a computer-controlled slingshot turn. A self-repeating AI loop keeps re-rolling launch
 * force and vertical aim offset from the stored bet amount. Update starts a shot once
 * player1Played is set while no ball is out. FindingABrick picks a random brick tagged BricksOn
 * and passes the sling-to-brick offset to DragTheBody, which spawns the ammo, holds it at the
 * sling and works out the pull-back point and direction. After a random delay ReleaseTheBody
 * launches the shot and resets the turn flags, which keep each turn to one shot.
 */
using UnityEngine;

[System.Serializable]
public class SlingShotScript_Multiplayer_AI : MonoBehaviour {
	
	public float minX;
	public float maxX;
	public float minY;
	public float maxY;
	
	public GameObject[] bricksInScene;
	
	public bool ballGenerated;
	
	public GameObject ammoType;
	public GameObject shot;
	public Vector3 lastKnownPosition;
	public bool player1Played;
	private Ray ray;
	private RaycastHit2D hit;
	
	
	public GameObject [] pixelsGO;
	
	public Vector3 initialPosition;
	public TrajectoryScript trajectoryScript;
	public Sounds sounds;
	
	public float ballForce = 15f;
	public Vector3 direction;
	public float magnitudeDis;
	public LineRenderer lineRenderer;
	
	public bool functionCalled;
	public float yOffSet = 0.5f;
	
	public bool gameOver;
	
	public TextMesh whoseTurnText;
	public GameObject theirTurn;
	
	public HandLookAtScript handScript;
	
	
	/// <summary>
	/// Higher bet tiers narrow the force and offset ranges toward stronger, steeper shots; a bet
	/// matching none of the listed values leaves the previous force and offset in place.
	/// </summary>
	public virtual void AI () {
		
			
		
		// easy
		if (PlayerPrefs.GetInt("betAmount") == 10) {
			
			// Both bounds are integers, so the int overload is used and the force is a whole
			// number from 8 to 12; the 10000 tier likewise gives only 11 or 12.
			ballForce = Random.Range(8,13);
			yOffSet = Random.Range(-0.75f,0.75f);
			
		}
		
		if (PlayerPrefs.GetInt("betAmount") == 100){
			
			ballForce = Random.Range(9f,13.5f);
			yOffSet = Random.Range(-0.5f,0.7f);
			
		} else if (PlayerPrefs.GetInt("betAmount") == 1000){
			
			ballForce = Random.Range(10f,14.5f);
			yOffSet = Random.Range(-0.25f,0.65f);
			
		} else if (PlayerPrefs.GetInt("betAmount") == 10000){
			
			ballForce = Random.Range(11,13);
			yOffSet =  Random.Range(-0.15f,0.65f);
			
		} else if (PlayerPrefs.GetInt("betAmount") == 100000){
			
			ballForce = Random.Range(12.5f,13.5f);
			yOffSet =  Random.Range(0f,0.65f);
			
		} else if (PlayerPrefs.GetInt("betAmount") == 1000000){
			
			ballForce = Random.Range(13.5f,14.5f);
			yOffSet =  Random.Range(0.15f,0.75f);
			
		} else if (PlayerPrefs.GetInt("betAmount") == 10000000){
			
			ballForce = Random.Range(14,15.5f);
			yOffSet =  Random.Range(0.3f,0.6f);
			
		}
		
		// Reschedules itself every 0.1 to 1 seconds, so a shot uses whichever values were rolled
		// last before DragTheBody and ReleaseTheBody read them.
		Invoke("AI", Random.Range(0.1f,1f));
		
	}
	
	public virtual void Start () {
		
		// Each named object must exist in the scene, since Find returns null when it does not and
		// the GetComponent call on that result throws.
		handScript = (HandLookAtScript)GameObject.Find("Hand").GetComponent(typeof(HandLookAtScript));
		
		theirTurn = GameObject.Find("TheirTurn");
		
		sounds = (Sounds)GameObject.Find("Sounds").GetComponent(typeof(Sounds));
		
		whoseTurnText = (TextMesh)GameObject.Find("WhoseTurnText").GetComponent(typeof(TextMesh));
		
		initialPosition = gameObject.transform.position;
		
		
		
		trajectoryScript = (TrajectoryScript)gameObject.GetComponent(typeof(TrajectoryScript));
		
		lineRenderer = (LineRenderer)gameObject.GetComponent(typeof(LineRenderer));
		
		AI();
		
	}
	
	public virtual void Update () {
		// functionCalled stops this from firing again every frame while a shot is held; this class
		// only ever sets player1Played to false and ballGenerated to true, so a new turn waits for
		// those flags to change from outside it.
		if (!ballGenerated && player1Played && !functionCalled)
			FindingABrick();
	}
	
	public virtual void FindingABrick(){
		
		theirTurn.renderer.enabled = true;
		
		int randomNumber = 0;
		
		Vector3 relativePos = new Vector3(0,0,0);
		
		GameObject randomBrick = null;
		
		
		// find all bricks on
		bricksInScene = GameObject.FindGameObjectsWithTag("BricksOn");
		
		// generate random number
		randomNumber = Random.Range(0, bricksInScene.Length);
		
		// pick up a brick from the list
		randomBrick = bricksInScene[randomNumber];
		
		// distance of bird and the picked up brick
		relativePos = transform.position - randomBrick.transform.position;
		
		// normalize the direction
		direction.Normalize();
		
		// relativePos points from the brick to the sling, so adding it to the sling position
		// mirrors the brick to the far side, giving the pull-back point.
		DragTheBody(relativePos);
		
	}
	
	public virtual void DragTheBody(Vector3 relative){
		
		WhoseTurn();
		
		// The shot spawns at the previous lastKnownPosition, before that field is updated below,
		// and is moved onto the sling a few lines later.
		shot = (GameObject)Instantiate(ammoType, new Vector3(lastKnownPosition.x, lastKnownPosition.y,-1), Quaternion.identity);
		
		// activate the respectve hand
		handScript.BallGenerated(true);
		
		functionCalled = true;
		
		// the point the body is dragged to
		lastKnownPosition = transform.position+relative-new Vector3(0,yOffSet,0);
		
		// Example: sling at (0,0), brick at (3,1), yOffSet 0.5 gives relative (-3,-1) and pull
		// point (-3,-1.5); the distance of about 3.35 is capped to 1.75, and direction normalizes
		// (3,1.5) to about (0.89,0.45). A larger yOffSet lowers the pull point and steepens the
		// launch.
		magnitudeDis = Mathf.Min(Vector3.Distance(transform.position, lastKnownPosition), 1.75f);
		
		shot.transform.position = transform.position;
		
		//modify the line renderer
		shot.rigidbody2D.isKinematic = true;
		// Kinematic mode keeps physics from moving the shot while it sits at the sling, and the
		// line's second point is set to the shot's position.
		lineRenderer.SetPosition(1, new Vector3(shot.transform.position.x, shot.transform.position.y, 1));
		
		magnitudeDis = Mathf.Min(Vector3.Distance(transform.position, lastKnownPosition), 1.75f);
		
		// calculating direction of dragging
		direction = transform.position - lastKnownPosition;
		
		direction.Normalize();
		
		// release the body after a short random delay
		Invoke("ReleaseTheBody", Random.Range(0.75f,2));
		
	}
	
	public virtual void ReleaseTheBody(){
		
		// deactivate the respective hand
		handScript.BallGenerated(false);
		
		// When gameOver is set the shot stays kinematic at the sling and the turn flags are not
		// reset.
		if (!gameOver){
			
			// deactivate the line
			lineRenderer.SetPosition(1, new Vector3(-4.5f, -2.8f, 0));
			
			// The cap here is 2 rather than the 1.75 used while dragging, so in the example above
			// a ballForce of 13 gives a launch speed of 13 × 2 = 26 along the unit direction.
			magnitudeDis = Mathf.Min(Vector3.Distance(transform.position, lastKnownPosition), 2f);
			
			shot.rigidbody2D.isKinematic = false;
			
			//calculating a new forceVector
			direction.Normalize();
			
			shot.transform.position = transform.position;
			
			// play sound
			sounds.PlayJumpSound();
			shot.rigidbody2D.velocity = direction * ballForce * magnitudeDis;
			
			// These assignments end the turn; Update stays idle until player1Played is true and
			// ballGenerated false again.
			ballGenerated = true;
			player1Played = false;
			
			functionCalled = false;
		}
		
	}
	
	
	public virtual void WhoseTurn(){
		
		// InvokeWhoseTurn clears this label 1.5 seconds later.
		whoseTurnText.text = "Their Turn";
		
		Invoke("InvokeWhoseTurn", 1.5f);
		
	}
	
	public virtual void InvokeWhoseTurn(){
		
		whoseTurnText.text = string.Empty;
		
	}
	
	
}
