/*
 * Turn-based version of the sling input. The same press, drag and release flow runs only while
 * player2Played is true and no ball is in flight. When a turn starts, "Your Turn" is shown once
 * for 1.5 s, guarded by functionCalled. Releasing a shot clears player2Played and bClicked and
 * sets ballGenerated. The script then stays idle until player2Played is set true again.
 */
using UnityEngine;

[System.Serializable]
public class SlingShotScript_Multiplayer : MonoBehaviour
{
	private bool bClicked = false;
	public bool ballGenerated = false;
	public GameObject ammoType;
	public float forceAmount = 1f;
	public GameObject shot;
	public Vector3 lastKnownPosition;
	Ray ray;
    RaycastHit2D hit;
	public int scoreInGame = 0;
	public float gravity = 9.81f;

	public GameObject[] pixelsGO;
	public GameObject ballGo;
	public float forceValue = 0f;
	public Vector3 initialPosition;
	/// <summary>
	/// Gate for this player's input; within this script it is cleared only on release.
	/// </summary>
	public bool player2Played = false;
	/// <summary>
	/// Stops WhoseTurn from running on every frame of a turn; this script sets it but never clears
	/// it.
	/// </summary>
	public bool functionCalled = false;
	public TrajectoryScript trajectoryScript;
	public Sounds sounds;
	public LineRenderer lineRenderer;
	public TextMesh whoseTurnText;
	public HandLookAtScript handScript;
	
	public virtual void Start()
	{
		handScript = (HandLookAtScript) GameObject.Find("Hand").GetComponent(typeof(HandLookAtScript));
		sounds = (Sounds) GameObject.Find("Sounds").GetComponent(typeof(Sounds));
		whoseTurnText = (TextMesh) GameObject.Find("WhoseTurnText").GetComponent(typeof(TextMesh));
		initialPosition = gameObject.transform.position;
		trajectoryScript = (TrajectoryScript) gameObject.GetComponent(typeof(TrajectoryScript));
		lineRenderer = (LineRenderer) gameObject.GetComponent(typeof(LineRenderer));
	}

	public virtual void Update()
	{
		Vector3 direction = new Vector3();
		float force = 0f;
		bool buttonPressed = Input.GetButton("Fire1"); // Checking if Fire1 is pressed in general
	
		if(!ballGenerated)
		{
			if(player2Played)
			{
				if(!functionCalled)
					WhoseTurn();
					
				if(!bClicked)
				{
					if(buttonPressed)
					{	
						ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		      			hit = Physics2D.GetRayIntersection(ray,Mathf.Infinity);
	            
			   			if(hit.collider != null && hit.collider.transform.name == "SlingShot")
			   			{
				   			bClicked = true;
							// Spawned at the sling's x and y with z -1, and kinematic so it stays
							// under drag control.
							shot = (GameObject) Instantiate(ammoType,new Vector3(transform.position.x,transform.position.y,-1f),Quaternion.identity);
							shot.rigidbody2D.isKinematic = true;										
							// Nothing is pulled yet: a release before any drag frame launches no force.
							lastKnownPosition = transform.position;
	            		}
					}
				}
				else
				if(buttonPressed)	// bClicked will be true only then
				{
						if(player2Played)	// TRAJECTORY WILL BE DRAWN ONLY IF IT WAS PLAYER TWO WHO PRESSED SLINGSHOT
					trajectoryScript.DrawTrajectory (pixelsGO,(shot.transform.forward * Vector3.Distance(shot.transform.position,transform.position)).magnitude,transform.position,lastKnownPosition,shot);
	
					// Projects the pointer onto the z 0 plane, using the depth taken from the
					// camera's z as in the single-player script.
					Vector3 c = Camera.main.ScreenToWorldPoint(new Vector3(0,0,0));			
					lastKnownPosition = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,-c.z));	// Important code line	
					direction = transform.position - lastKnownPosition;
					direction.Normalize();
					force = Mathf.Min(Vector3.Distance(transform.position,lastKnownPosition), 1.75f);							
					// Same placement as the single-player script, written as one vector sum: the
					// ball sits up to 1.75 units from the sling toward the pointer.
					shot.transform.position = (transform.position + (direction * -force));
					lineRenderer.SetPosition (1, new Vector3(shot.transform.position.x,shot.transform.position.y,1f));	// for some reason if I give to 0 then it becomes full RED color
				}
				else
				{	
				   // Step 1 bring the hand back to normal stage
					handScript.BallGenerated(false);	// Hand script will bring it back to normal stage(Not Pressing Slingshot)																	
					lineRenderer.SetPosition (1, new Vector3(-4.5f,-2.8f,0f));			
					// Step 2 reset and throw the ball
					trajectoryScript.ResetPosition (pixelsGO);
					// Uses the last dragged position, or the sling itself when there was no drag.
					// Launch speed is ten times the capped pull, so a pull of 1.0 gives 10 units per
					// second away from the pointer.
					direction = transform.position - lastKnownPosition;										
					force = Mathf.Min(Vector3.Distance(transform.position,lastKnownPosition), 1.75f);												
		            shot.rigidbody2D.isKinematic = false;																			
					direction.Normalize();
					shot.transform.position = transform.position;
					sounds.PlayJumpSound();
					shot.rigidbody2D.velocity = (direction * 10f * force);	// times 10 to make it more faster
					bClicked = false;
					shot.tag = "Shot";		// in case for any unforseen....for pixels point of touches	
					ballGenerated = true;
					// Ends this player's turn; input is ignored until player2Played is set true
					// again.
					player2Played = false;
				}
			
			}
			
		}
	}
	
	/// <summary>
	/// Shows the turn text and schedules InvokeWhoseTurn to blank it 1.5 s later.
	/// </summary>
	public virtual void WhoseTurn()
	{
		functionCalled = true;
		whoseTurnText.text = "Your Turn";
		Invoke("InvokeWhoseTurn",1.5f);
	}
	
	public virtual void InvokeWhoseTurn()
	{
		whoseTurnText.text = string.Empty;		
	}
	public virtual void Main()
	{
	}
}
