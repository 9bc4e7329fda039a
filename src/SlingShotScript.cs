/*
 * Single-player sling input, handled as three states per frame: waiting, dragging and releasing. A
 * press on the SlingShot collider spawns a kinematic ball. Dragging pulls the ball toward the
 * pointer, up to 1.75 units, while the trajectory dots and the band follow it. Release launches
 * the ball. bClicked marks a drag in progress, and once a ball is thrown ballGenerated blocks new
 * shots; this script only ever sets ballGenerated to true.
 */
using UnityEngine;

[System.Serializable]
public class SlingShotScript : MonoBehaviour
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
	public GameObject ballGo;		// not used now
	public float forceValue = 0f;
	public Vector3 initialPosition;
	public TrajectoryScript trajectoryScript;
	public HandLookAtScript handScript;
	public Sounds sounds;
	public LineRenderer lineRenderer;
	public GameObject handGO;
	private float difference;
	
	public virtual void Start()
	{
		handScript = (HandLookAtScript) GameObject.Find("Hand").GetComponent(typeof(HandLookAtScript));
		sounds = (Sounds) GameObject.Find("Sounds").GetComponent(typeof(Sounds));
		initialPosition = gameObject.transform.position;
		trajectoryScript = (TrajectoryScript) gameObject.GetComponent(typeof(TrajectoryScript));
		lineRenderer = (LineRenderer) gameObject.GetComponent(typeof(LineRenderer));		
	}

	public virtual void Update()
	{
		
		Vector3 direction = new Vector3();
		float force = 0f;
		bool buttonPressed = Input.GetButton("Fire1"); // Checking if Fire1 is pressed in general   Important: This is for mobile as well
		
		if(!ballGenerated)
		{
			if(!bClicked)
			{			
				if(buttonPressed)
				{	
					ray = Camera.main.ScreenPointToRay(Input.mousePosition);
           			 hit = Physics2D.GetRayIntersection(ray,Mathf.Infinity);
                  
		   			if(hit.collider != null && hit.collider.transform.name == "SlingShot")
		   			{
		       			bClicked = true;
						// Spawned at the sling's x and y with z -1.
						shot = (GameObject) Instantiate(ammoType,new Vector3(transform.position.x,transform.position.y,-1f),Quaternion.identity);
						shot.rigidbody2D.isKinematic = true;//	Added this line to prevent sudden movement of ball when I click on Slingshot
						// Nothing is pulled yet: a release before any drag frame launches no force.
						lastKnownPosition = transform.position;
						
            			}
				}
			}
			else
			if(buttonPressed)	// bClicked will be true only then
			{
				// The length argument reduces to the shot-to-sling distance, since forward is a
				// unit vector. It uses lastKnownPosition from the previous frame because that
				// value is updated just after this call.
				trajectoryScript.DrawTrajectory (pixelsGO,(shot.transform.forward * Vector3.Distance(shot.transform.position,transform.position)).magnitude,transform.position,lastKnownPosition,shot);
				
				// c is the screen origin in world space, and its z equals the camera's z. Passing
				// -c.z as the depth projects the pointer onto the z 0 plane when the camera sits
				// at negative z; for example, a camera at z -10 gives depth 10.
				Vector3 c = Camera.main.ScreenToWorldPoint(new Vector3(0,0,0));			
				lastKnownPosition = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,-c.z));	// Important code line	
				direction = transform.position - lastKnownPosition;
				direction.Normalize();
				// Pull length is capped at 1.75. For example, a sling at (0,0) and pointer at
				// (-3,0) give direction (1,0) and force 1.75, so the ball sits at (-1.75,0),
				// toward the pointer.
				force = Mathf.Min(Vector3.Distance(transform.position,lastKnownPosition), 1.75f);							
				shot.transform.position = new Vector3(transform.position.x + (direction.x * -force),transform.position.y + (direction.y * -force),shot.transform.position.z);
				Debug.Log ("shotTransform:"+shot.transform.position);
				// The band's second point follows the ball while dragging.
				lineRenderer.SetPosition (1, shot.transform.position);
			}
			else
			{	
			   // Step 1 bring the hand back to normal stage
				handScript.BallGenerated(false);	// Hand script will bring it back to normal stage(Not Pressing Slingshot)																	
				lineRenderer.SetPosition (1, new Vector3(-4.5f,-2.8f,0f));			
				// Step 2 reset and throw the ball
				trajectoryScript.ResetPosition (pixelsGO);
				// Uses the last position recorded while dragging, or the sling itself when there was
				// no drag, since the pointer is no longer held.
				direction = transform.position - lastKnownPosition;
				sounds.PlayJumpSound();										
				force = Mathf.Min(Vector3.Distance(transform.position,lastKnownPosition), 1.75f);												
	            shot.rigidbody2D.isKinematic = false;																			
				direction.Normalize();
				// The ball restarts from the sling centre before its velocity is set.
				shot.transform.position = transform.position;
				// Speed is ten times the capped pull, aimed away from the pointer. For example, a
				// 1.75 pull gives 17.5 units per second.
				shot.rigidbody2D.velocity = (direction * 10f * force);	// times 10 to make it more faster
				bClicked = false;
				shot.tag = "Shot";		// in case for any unforseen....for pixels point of touches	
				// No new shot can start until ballGenerated is set back to false.
				ballGenerated = true;
				
			}
		}
	}
	public virtual void Main()
	{
	}
}
