/*
 * Opens a friend-code prompt when its button is tapped. When the prompt returns text, it grants
 * 2000 coins, logs the code to Flurry and shows a congratulations popup; tapping that popup
 * removes this object. If a code was entered before, the object removes itself at Start.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class FriendCodePopup : MonoBehaviour
{
	private Ray ray;

	private RaycastHit rayCastHit;

	public GameObject extraCoinsCongratsPopUp;

	public virtual void Start()
	{
		// The congratulations popup starts hidden and appears only after a code arrives.
		extraCoinsCongratsPopUp.SetActive(false);
		if (PlayerPrefs.GetInt("playerEnteredFriendCode") == 1)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void OnEnable()
	{
		// Subscribing in OnEnable and unsubscribing in OnDisable keeps a disabled or destroyed
		// popup from receiving the event. Removal works because delegates built from the same
		// method and target compare equal.
		EtceteraAndroidManager.promptFinishedWithTextEvent += new Action<string>(promptFinishedWithTextEvent);
	}

	public virtual void OnDisable()
	{
		EtceteraAndroidManager.promptFinishedWithTextEvent -= new Action<string>(promptFinishedWithTextEvent);
	}

	public virtual void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			// Uses the 3D Physics.Raycast, so these buttons need 3D colliders, unlike BetScene's
			// 2D ray.
			if (Physics.Raycast(ray, out rayCastHit))
			{
				if (rayCastHit.transform.name == "enterFriendCodeButton")
				{
					Debug.Log("friend button tapped");
					EtceteraAndroid.showAlertPrompt("Friend Code", "If someone recommended this game to you, enter their friend code here for 2000 free coins", string.Empty, string.Empty, "Ok", "Cancel");
				}
				else if (rayCastHit.transform.name == "extraCoinsCongratsPopUp")
				{
					UnityEngine.Object.Destroy(gameObject);
				}
			}
		}
	}

	public virtual void promptFinishedWithTextEvent(string param)
	{
		Debug.Log("############### Friend Code entered: " + param);
		// The text is not checked, and any text delivered by the event sets the flag and grants
		// the coins.
		PlayerPrefs.SetInt("playerEnteredFriendCode", 1);
		PlayerPrefs.SetInt("totalCash", PlayerPrefs.GetInt("totalCash") + 2000);
		FlurryAndroid.logEvent("Friend Code entered: " + param);
		extraCoinsCongratsPopUp.SetActive(true);
	}

	public virtual void Main()
	{
	}
}
