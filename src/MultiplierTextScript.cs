/*
 * Shows a short "+score" label where the object tagged Shot is. UpdateMultiplier moves the label
 * and sets the text, then clears it 0.75 seconds later.
 */
using UnityEngine;

[System.Serializable]
public class MultiplierTextScript : MonoBehaviour
{
    public TextMesh textMesh;
    public GameObject ball;    

    public virtual void Start()
    {
        textMesh = (TextMesh)gameObject.GetComponent(typeof(TextMesh));        
    }
    
    public virtual void  Update ()
    {
        
    }
    
    public virtual void UpdateMultiplier(int score)
    {
        // If no object is tagged Shot, this returns null and the next line throws.
        ball = GameObject.FindGameObjectWithTag("Shot");
        gameObject.transform.position = ball.transform.position;
        textMesh.text = "+" + score.ToString();
        
        // Each call replaces the pending clear, so the newest label stays the full 0.75 seconds.
        CancelInvoke("UpdateMultiplierInvoke");
        Invoke("UpdateMultiplierInvoke", 0.75f);
    }
    
    public virtual void UpdateMultiplierInvoke()
    {
        textMesh.text = string.Empty;
    }
    

    public virtual void Main()
    {

    }
}
