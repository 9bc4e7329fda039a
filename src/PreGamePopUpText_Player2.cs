/*
 * Sets the TextMesh on this object to the player two tap prompt at start.
 */
using UnityEngine;

[System.Serializable]
public class PreGamePopUpText_Player2 : MonoBehaviour
{
    public virtual void Start()
    {
        ((TextMesh)(gameObject.GetComponent(typeof(TextMesh)))).text = "Player 2 \n Tap here ";
    }

    public virtual void  Main ()
    {
    }
}
