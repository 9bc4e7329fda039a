/*
 * Sets the TextMesh on this object to the player one tap prompt at start.
 */
using UnityEngine;

[System.Serializable]
public class PreGamePopUpText_Player1 : MonoBehaviour
{
    public virtual void  Start ()
    {
        ((TextMesh)(gameObject.GetComponent(typeof(TextMesh)))).text = "Player 1 \n Tap Here";
    }

    public virtual void  Main ()
    {
    }
}
