/*
 * Destroys its own game object destroyTime seconds after Start, which is one second by default.
 */
using UnityEngine;

[System.Serializable]
public class ParicleDestroyScript : MonoBehaviour
{

    public float destroyTime;

    public ParicleDestroyScript()
    {
        // Unity serialization replaces this default with any value set in the Inspector.
        destroyTime = 1;
    }
    
    public virtual void Start()
    {
        Destroy(gameObject, destroyTime);
    }

    public virtual void Main()
    {

    }
}
