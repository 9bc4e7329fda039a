/*
 * Sets the TextMesh on the same object to a tap-to-jump prompt once, at start.
 */
using UnityEngine;

[System.Serializable]
public class PreGamePopUpText : MonoBehaviour
{ 
    public virtual void Start()
    {
        ((TextMesh)(gameObject.GetComponent(typeof(TextMesh)))).text = "tap on Screen to jump";
    }

    public virtual void  Update ()
    {
        
    }

    public virtual void  Main ()
    {
    }
}
