/*
 * Runs the property store screen. Each click is raycast in 2D and routed by collider name to one
 * action: a scene load, arrow scrolling, a buy or sell confirmation, or a coin-pack purchase
 * request. The arrows move a target x, and Update eases the button row toward it every frame. As
 * the row slides, trigger contacts with PropertyScript objects set the current selection, its
 * costs and the owned and locked indicators. Ownership, the coin total and the unlock index are
 * kept in PlayerPrefs under each property's GameObject name, "totalCash" and "lastItemBrought".
 * Items unlock in array order: index i can be bought only while lastItemBrought is at least i.
 */
using UnityEngine;

[System.Serializable]
public class PropertySceneScript : MonoBehaviour
{
	/// <summary>
	/// Ordered property objects. An entry's index is its unlock rank, and its name is both the
	/// selection string and its PlayerPrefs ownership key.
	/// </summary>
	public GameObject[] properties;
	public int currentSelectedItemNo = 0;
	public int lastItemBrought = 0;
	public TextMesh totalCash3DText;
	public GameObject notEnoughCash;
	public GameObject buyPrevious;
	public GameObject buyConfirmation;
	public GameObject sellConfirmation;	
	public GameObject allButtons;	
	public float initialPos = 0;
	public float finalPos = 0;
	public float moveDistance = 0;
	/// <summary>
	/// Target x for the button row. It starts at 0 and changes by moveDistance for each accepted
	/// arrow press.
	/// </summary>
	private float moveTowards;
	public float maxMoveSpeed = 25f;
	public TextMesh buyCostText;
	public TextMesh sellCostText;
	public int buyCost = 0;
	public int sellCost = 0;
	public string currentSelection;
	public GameObject ownedGO;
	public GameObject LockedGO;
	public GameObject buyCashButton;
	public GameObject sellCashButton;	
	/// <summary>
	/// Seconds since the last accepted arrow press, compared with gapTime to throttle scrolling.
	/// </summary>
	private float time = 0f;
	public float gapTime = 0f;
	private bool calledOnce = false;
	Ray ray;
    RaycastHit2D hit;	
	public Sounds sounds;	
	private int costToBuyNextMultiplierGrade = 0;
	
	public virtual void Awake()
	{
		if(GameObject.Find("FlurryPersistantObject"))
			GameObject.Find("FlurryPersistantObject").BroadcastMessage("TrackEvent","Player entered Property scene");	
		// Polls every second from the start, so coin changes made here or by a purchase show
		// within about a second.
		InvokeRepeating("CheckNumberOfCoins",0f,1f);
		notEnoughCash.SetActive(false);
		buyConfirmation.SetActive(false);
		sellConfirmation.SetActive(false);
		buyCashButton.SetActive(false);
		sellCashButton.SetActive(false);
		ownedGO.SetActive(false);
		LockedGO.SetActive(false);
		sounds = (Sounds) GameObject.Find("Sounds").GetComponent(typeof(Sounds));
	}
	
	public virtual void Start()
	{
		// Placeholder labels shown until a trigger contact loads real costs; buyCost and sellCost
		// stay 0 until then.
		buyCostText.text = "500$";
		sellCostText.text = "400$";
		currentSelection = "1CellPhone";
		BroughtOrNot();
	}

	public virtual void CheckNumberOfCoins()
	{
		totalCash3DText.text = "Your Coins:"+PlayerPrefs.GetInt("totalCash").ToString();
	}
	

		/// <summary>
		/// Each click casts one 2D ray and acts on at most one button, matched by collider name
		/// down this else-if chain. The row easing and the Escape check run every frame whether or
		/// not there was a click.
		/// </summary>
		public virtual void Update()
		{
			time+=Time.deltaTime;
		// if the left mouse button is down and the ray is intersecting with any collider, it returns true
		if(Input.GetMouseButtonDown(0))
		{
			ray = Camera.main.ScreenPointToRay (Input.mousePosition);
         hit = Physics2D.GetRayIntersection(ray,Mathf.Infinity);
        
         if(hit.collider != null && hit.collider.transform.name == "PlayAgainButton")
        {
			sounds.PlayTouchSound();			
       		Application.LoadLevel("acc_mainGameScene");
		}
		else
		if(hit.collider != null && hit.collider.transform.name == "MainMenuButton")
        {
			sounds.PlayTouchSound();
			Application.LoadLevel("acc_mainMenuScene");
		}
		else
		if(hit.collider != null && hit.collider.transform.name == "StoreSceneButton")
        {
			sounds.PlayTouchSound();
            Application.LoadLevel("acc_StoreScene");
		}		
		else	// arrow buttons
		if(hit.collider != null && hit.collider.transform.name == "RightArrow")
        {
            ButtonPressed("Right");
		}
		else
		if(hit.collider != null && hit.collider.transform.name == "LeftArrow")
        {
            ButtonPressed("Left");
		}
		else		
		
		if(hit.collider != null && hit.collider.transform.name == "BuyForTextButton")
        {
			sounds.PlayTouchSound();
			// Buy is offered only for an unlocked selection. For example, with lastItemBrought 2,
			// indices 0 to 2 open the confirmation and index 3 shows the buy-previous notice.
			if(PlayerPrefs.GetInt("lastItemBrought")>=currentSelectedItemNo) 
			buyConfirmation.SetActive(true); // TurnOn	
			else
			TurnOnBuyPrevious();
		}
		else
		if(hit.collider != null && hit.collider.transform.name == "SellForTextButton")
        {
			sounds.PlayTouchSound();
			sellConfirmation.SetActive(true);
		}	
		
		else
		if(hit.collider != null && hit.collider.transform.name == "BuyYes")
        {			
			buyConfirmation.SetActive(false); // TurnOff			
			// Coins are compared with buyCost only when Yes is tapped, not when the dialog opened.
			if(PlayerPrefs.GetInt("totalCash")>= buyCost)		
			{
				// Deducts buyCost, marks the selection owned with 1 and raises the unlock index to
				// one past it. For example, buying index 2 sets lastItemBrought to 3, which
				// unlocks index 3; rebuying index 0 then leaves it at 3.
				PlayerPrefs.SetInt("totalCash",(PlayerPrefs.GetInt("totalCash")-buyCost));
				PlayerPrefs.SetInt(currentSelection,1);			
				PlayerPrefs.SetInt("lastItemBrought", Mathf.Max(PlayerPrefs.GetInt("lastItemBrought"), currentSelectedItemNo+1));
				GameObject.Find("FlurryPersistantObject").BroadcastMessage("TrackEvent",currentSelection+"Bought");
				sounds.PlayScoreSound();
				BroughtOrNot();
			}			
			else
			{
				TurnOnNotEnoughCoins();
			}
		}
		else
		if(hit.collider != null && hit.collider.transform.name == "BuyNo")
        {
			sounds.PlayTouchSound();
			buyConfirmation.SetActive(false);// TurnOff
		}	
		else
		if(hit.collider != null && hit.collider.transform.name == "SellYes")
        {
			sounds.PlayScoreSound();
			sellConfirmation.SetActive(false);// TurnOff
			// Refunds sellCost and clears the owned flag; lastItemBrought is left as it is, so
			// later items stay unlocked.
			PlayerPrefs.SetInt("totalCash",PlayerPrefs.GetInt("totalCash")+sellCost);
			PlayerPrefs.SetInt(currentSelection,0);
			GameObject.Find("FlurryPersistantObject").BroadcastMessage("TrackEvent",currentSelection+"Sold");
			BroughtOrNot();
		}		
		else
		if(hit.collider != null && hit.collider.transform.name == "SellNo")
        {
			sounds.PlayTouchSound();
			sellConfirmation.SetActive(false);// TurnOff
		}		
		else
		if(hit.collider != null && hit.collider.transform.name == "5000Coins")
        {
			sounds.PlayTouchSound();			
			GameObject.Find("FlurryPersistantObject").BroadcastMessage("TrackEvent","5000 coins button tapped");
			// The product id depends on the "appstore" preference. The first value gets the id
			// with the unmanaged suffix, the two other listed values share the plain id, and any
			// other value sends no request. The three larger packs below follow the same pattern.
			if(PlayerPrefs.GetString("appstore")=="google")
				GameObject.Find("IAPPersistentObject").BroadcastMessage("TryToConsumeProduct","5000coinswavelightunmanaged");
			else
				if((PlayerPrefs.GetString("appstore")=="amazon")||(PlayerPrefs.GetString("appstore")=="ios"))
				GameObject.Find("IAPPersistentObject").BroadcastMessage("TryToConsumeProduct","5000coinswavelight");
		}
		else
		if(hit.collider != null && hit.collider.transform.name == "50000Coins")
        {
			sounds.PlayTouchSound();			
			GameObject.Find("FlurryPersistantObject").BroadcastMessage("TrackEvent","50000 coins button tapped");			
			if(PlayerPrefs.GetString("appstore")=="google")
				GameObject.Find("IAPPersistentObject").BroadcastMessage("TryToConsumeProduct","50000coinswavelightunmanaged");
			else
				if((PlayerPrefs.GetString("appstore")=="amazon")||(PlayerPrefs.GetString("appstore")=="ios"))
				GameObject.Find("IAPPersistentObject").BroadcastMessage("TryToConsumeProduct","50000coinswavelight");			
		}
		else
		if(hit.collider != null && hit.collider.transform.name == "500000Coins")
        {
			sounds.PlayTouchSound();			
			GameObject.Find("FlurryPersistantObject").BroadcastMessage("TrackEvent","500000 coins button tapped");			
			if(PlayerPrefs.GetString("appstore")=="google")
				GameObject.Find("IAPPersistentObject").BroadcastMessage("TryToConsumeProduct","500000coinswavelightunmanaged");
				else
					if((PlayerPrefs.GetString("appstore")=="amazon")||(PlayerPrefs.GetString("appstore")=="ios"))
						GameObject.Find("IAPPersistentObject").BroadcastMessage("TryToConsumeProduct","500000coinswavelight");
		}
		else
		if(hit.collider != null && hit.collider.transform.name == "5000000Coins")
        {
			sounds.PlayTouchSound();			
			GameObject.Find("FlurryPersistantObject").BroadcastMessage("TrackEvent","5000000 coins button tapped");			
			if(PlayerPrefs.GetString("appstore")=="google")
				GameObject.Find("IAPPersistentObject").BroadcastMessage("TryToConsumeProduct","5000000coinswavelightunmanaged");
				else
					if((PlayerPrefs.GetString("appstore")=="amazon")||(PlayerPrefs.GetString("appstore")=="ios"))
						GameObject.Find("IAPPersistentObject").BroadcastMessage("TryToConsumeProduct","5000000coinswavelight");
		}
		
		}	
		// Eases the row's x toward moveTowards at up to maxMoveSpeed units per second. For
		// example, 25 × 0.02 s gives 0.5 units per frame, so a 5-unit step takes about ten frames.
		float newPosition = Mathf.MoveTowards( allButtons.gameObject.transform.position.x, moveTowards,maxMoveSpeed *Time.smoothDeltaTime);
		allButtons.gameObject.transform.position = new Vector3(newPosition,allButtons.gameObject.transform.position.y,allButtons.gameObject.transform.position.z);
		
		// Escape returns to the main menu from any state; Unity also reports the Android back
		// button as Escape.
		if(Input.GetKeyDown(KeyCode.Escape)) 
		{
			Application.LoadLevel("acc_mainMenuScene");
		}	
	}

	/// <summary>
	/// Finds the index of the entry whose name equals currentSelection. With no match the previous
	/// index stays; with duplicate names the last match wins.
	/// </summary>
	public virtual void CurrentSelection()
	{
		for(int i = 0; i < properties.Length; i++)
		{
			if(currentSelection == properties[i].name)
				currentSelectedItemNo = i;
		}
	}

	/// <summary>
	/// Shows the notice for 1.5 s. A second call within that window schedules another hide, while
	/// the first pending hide still fires on time.
	/// </summary>
	public virtual void TurnOnNotEnoughCoins()
	{
		notEnoughCash.SetActive(true);
		Invoke("TurnOffNotEnoughCoins",1.5f);
	}
	public virtual void TurnOffNotEnoughCoins()
	{
		notEnoughCash.SetActive(false);
	}
	
	/// <summary>
	/// Same 1.5 s timed notice as above, shown when a locked item's buy button is tapped.
	/// </summary>
	public virtual void TurnOnBuyPrevious()
	{
		buyPrevious.SetActive(true);
		Invoke("TurnOffBuyPrevious",1.5f);
	}
	public virtual void TurnOffBuyPrevious()
	{
		buyPrevious.SetActive(false);
	}
	
	
	/// <summary>
	/// Fires when the sliding row brings a property into contact, and reads costs from the
	/// PropertyScript on it. The 20YourSelf entry becomes the selection but replaces only the buy
	/// label, so the sell label keeps the previous item's value. Afterwards the index,
	/// owned state and lock state are refreshed in that order, because LockedOrNot reads the index
	/// that CurrentSelection sets.
	/// </summary>
	public virtual void OnTriggerEnter2D(Collider2D other)
	{
  		PropertyScript propertyScript = (PropertyScript) other.gameObject.GetComponent(typeof(PropertyScript));
 		
 		if(other.gameObject.name=="20YourSelf")
 		{
			buyCashButton.SetActive(true);
			buyCostText.text = "You Can't";
			buyCost = propertyScript.buyCost;
			sellCost = propertyScript.sellCost;
			currentSelection = other.gameObject.name;
 		}			
 		else
 		{

	 		buyCost = propertyScript.buyCost;
	 		sellCost = propertyScript.sellCost;

	 		currentSelection = other.gameObject.name;	 		
			buyCostText.text = buyCost.ToString();
			sellCostText.text = sellCost.ToString();
 		}
 		
 		CurrentSelection();
 		BroughtOrNot();	// Checks whether item is brought or not

		LockedOrNot();	// Checks whether item is locked or not
	}

	/// <summary>
	/// Reads the owned flag stored under the selection's name. A value of 1 shows the owned marker
	/// and the sell button. A value of 0, which is also what an unset key returns, shows the buy
	/// button. Any other stored value leaves the buttons unchanged.
	/// </summary>
	public virtual void BroughtOrNot()
	{
		int broughtOrNot = PlayerPrefs.GetInt(currentSelection);
		
		if(broughtOrNot==1)
		{
			ownedGO.SetActive(true);
			buyCashButton.SetActive(false);
			sellCashButton.SetActive(true);
		}
		else if(broughtOrNot==0)
		{
			ownedGO.SetActive(false);
			buyCashButton.SetActive(true);
			sellCashButton.SetActive(false);
		}
	}
	
	/// <summary>
	/// Locked when the index exceeds the unlock index. For example, lastItemBrought 0 leaves only
	/// index 0 open.
	/// </summary>
	public virtual void LockedOrNot()
	{
		if(currentSelectedItemNo>PlayerPrefs.GetInt("lastItemBrought"))
		{
			LockedGO.SetActive(true);
		}
		else
		{
			LockedGO.SetActive(false);
		}
	}
	
	/// <summary>
	/// Ignores presses until gapTime has passed since the last accepted one. Left raises the target
	/// x and Right lowers it, but each is skipped once the target has reached initialPos or
	/// finalPos, so presses while the row is still moving never take it past an end. The timer
	/// resets even when the move is skipped.
	/// </summary>
	public virtual void ButtonPressed( string arrow)
	{
		if(time>gapTime)
		{
			if(arrow=="Left")
			{
				if(moveTowards < initialPos)	// bcoz we want it to move towards
				moveTowards+= moveDistance;
			}
			if(arrow=="Right")
			{
				if(moveTowards > finalPos)	// bcoz we want it to move towards
				moveTowards -= moveDistance;
			}
			time=0f;
		}
	}
	public virtual void Main()
	{
	}
}
